/*
 * Starts the service with a class name (a default unless an argument is given), then stops it
 * after a keypress.
 */
using AutoPQ;
using System;

namespace AutoPQtest
{
    class Program
    {
        static void Main(string[] args)
        {
            string ClassName = "IXTELIO321C";
            if (args.Length != 0)
            {
                ClassName = args[0];
            }
            AutoPQService autoPQ = new AutoPQService();
            autoPQ.AutoPQ_ON(ClassName);
            // Blocks until a key press, so the service stays on until then.
            Console.ReadKey();
            autoPQ.AutoPQ_OFF();
            Console.ReadKey();
        }
    }
}

namespace SidekickPIPESvr.Helper
{
    internal static class SubFunc
    {
        /// <summary>
        /// Registry path of the program, under HKEY_CURRENT_USER.
        /// </summary>
        private static string _projectName = string.Empty;

        public static void SetProjectName(string projectName)
        {
            _projectName = projectName;
        }
    }
}

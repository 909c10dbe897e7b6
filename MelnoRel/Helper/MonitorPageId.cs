/*
 * Pages by ID: AppPage through GameAssistPage are 0 to 3 by position, and UnknownPage is -1.
 */
namespace MelnoRel.Helper
{
    public enum MonitorPageId
    {
        AppPage,
        HomePage,
        AiVisualPage,
        GameAssistPage, //游戏助手
        UnknownPage = -1
    }
}

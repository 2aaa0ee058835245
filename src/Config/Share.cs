/*
 * Holds fixed values for social sharing: image addresses for three share cases and the permissions
 * asked for at login.
 */
using UnityEngine;

namespace Config
{
    public class Share
    {
        public const string facebookShareScreenshotChapterSummary = "http://www.share.example/img/screenshots/C4HFBShareChapter1024.png";
        public const string facebookShareScreenshotMissionDebriefing = "http://www.share.example/img/screenshots/C4HFBShareMission1024.png";
        public const string facebookShareScreenshotAchievement = "http://www.share.example/img/screenshots/C4HFBShareAchievement1024.png";
        /// <summary>
        /// Readonly fixes only the array reference; its single element can still be changed at run
        /// time.
        /// </summary>
        public static readonly string[] facebookLoginPermissions = new string[] { "email" };
    }
}

/*
 * The platform the game takes itself to run on, and that platform's type. They start as the real
 * platform, and SetPlatform and SetPlatformType can change them, for instance to try a mobile
 * game's behaviour on a desktop.
 */
using UnityEngine;

namespace GameFlow
{
    public static class Platform
    {
        public static RuntimePlatform current = Application.platform;

        public static PlatformType type = TypeOf(Application.platform);

        static PlatformType TypeOf(RuntimePlatform platform)
        {
            switch (platform)
            {
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.Android:
                    return PlatformType.Mobile;
                case RuntimePlatform.WebGLPlayer:
                    return PlatformType.Web;
                default:
                    return PlatformType.Desktop;
            }
        }
    }
}

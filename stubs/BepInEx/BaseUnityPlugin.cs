// Stand-in for BepInEx (not available from a registry): the BaseUnityPlugin base class.
using System;
using System.IO;
using BepInEx.Configuration;

namespace BepInEx
{
    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            BepInPlugin info = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            if (info == null)
            {
                throw new InvalidOperationException(
                    "Plugin type " + GetType().FullName + " has no [BepInPlugin] attribute.");
            }

            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, info.GUID + ".cfg"), true);
        }

        /// <summary>
        /// Unlike BepInEx, which also sets Info and Logger, this stub sets only Config.
        /// </summary>
        protected ConfigFile Config { get; }
    }
}

/*
 * Registers a BepInEx plugin that, in Awake, builds a large catalogue of placeable pieces from
 * asset bundles through PieceManager, each with English and Spanish text, one
 * CreditobancarioBronce as cost, the ForjaEstelar station, the Starwarshammer tool and a category,
 * and hands a few turret, antenna and map-table prefabs to support classes. It then registers
 * effect and sound prefabs, runs two more registration classes, applies Harmony patches and starts
 * a file watcher on the config file. Settings are bound through a helper that adds each entry to a
 * ServerSync ConfigSync, and a lock entry lets server admins control the synced values. Config
 * file writes are held off while Awake binds entries, then done once by an explicit Save. The
 * watcher reloads and re-saves the file on disk changes at most once per second, and OnDestroy
 * saves once more and disposes the watcher.
 */
using System;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using ServerSync;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;
using JetBrains.Annotations;
using PieceManager;
using UnityEngine;

namespace Jalvozo
{
    /// <summary>
    /// The GUID and version here are literals equal to ModGUID and ModVersion; if one side is
    /// changed the other must follow, or BepInEx would load the plugin under an identity or version
    /// different from the ones ConfigSync and the Harmony instance use.
    /// </summary>
    [BepInPlugin("ValriLio.Jalvozo", "Jalvozo", "1.0.6")]
    public class JalvozoPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// The id is the same string as ModGUID. PatchAll and the three Install calls at the end of
        /// Awake all add their patches through this one instance, so every patch this plugin makes
        /// is grouped under that id.
        /// </summary>
        private readonly Harmony _harmony = new Harmony("ValriLio.Jalvozo");

        /// <summary>
        /// Used as the ConfigSync display name and as the log source name, and joined with Author
        /// to form ModGUID.
        /// </summary>
        internal const string ModName = "Jalvozo";
        /// <summary>
        /// ConfigSync receives this value both as its current and as its minimum required version,
        /// so a peer reporting an older version of this mod fails ServerSync's version check.
        /// </summary>
        internal const string ModVersion = "1.0.6";
        internal const string Author = "ValriLio";
        /// <summary>
        /// This resolves to "ValriLio.Jalvozo". It names the config file, the ConfigSync channel
        /// and the Harmony instance.
        /// </summary>
        private const string ModGUID = Author + "." + ModName;
        /// <summary>
        /// This resolves to "ValriLio.Jalvozo.cfg", the same file name BepInEx uses for this
        /// plugin's Config.
        /// </summary>
        private static string ConfigFileName = ModGUID + ".cfg";
        /// <summary>
        /// For example, "&lt;BepInEx config folder&gt;/ValriLio.Jalvozo.cfg". ReadConfigValues
        /// checks this exact path before every reload.
        /// </summary>
        private static string ConfigFileFullPath = BepInEx.Paths.ConfigPath + Path.DirectorySeparatorChar + ConfigFileName;
        internal static string ConnectionError = "";
        /// <summary>
        /// Static log source named after ModName; the watcher's reload path writes its debug, info,
        /// warning and error messages here.
        /// </summary>
        public static readonly ManualLogSource JalvozoLogger =
            BepInEx.Logging.Logger.CreateLogSource(ModName);
        /// <summary>
        /// The single ConfigSync for the mod, keyed by ModGUID. Every entry bound through
        /// config&lt;T&gt; is added to it, and the locking entry added in Awake decides whether
        /// clients may change the synced values.
        /// </summary>
        private static readonly ConfigSync ConfigSync = new ConfigSync(ModGUID)
            { DisplayName = ModName, CurrentVersion = ModVersion, MinimumRequiredVersion = ModVersion };
        /// <summary>
        /// Created by SetupWatcher at the end of Awake and disposed in OnDestroy; it stays null if
        /// Awake stops before SetupWatcher runs.
        /// </summary>
        private FileSystemWatcher _watcher;
        /// <summary>
        /// Start time of the last reload attempt that got past the file-exists check. It begins as
        /// the default DateTime with zero ticks, so the first watcher event always passes the
        /// one-second gate in ReadConfigValues.
        /// </summary>
        private DateTime _lastConfigReloadTime;
        /// <summary>
        /// ReadConfigValues compares the tick gap since the last reload with this value: a gap of
        /// 4,000,000 ticks (0.4 s) is smaller and the event is dropped, while 12,000,000 ticks (1.2
        /// s) lets the reload run.
        /// </summary>
        private const long RELOAD_DELAY = TimeSpan.TicksPerSecond; // 10000000L
        /// <summary>
        /// Guards the file-exists check and the reload-and-save in ReadConfigValues, so two watcher
        /// callbacks cannot reload and write the config file at the same moment.
        /// </summary>
        private readonly object _reloadLock = new object();
        /// <summary>
        /// Assigned in Awake before anything reads it; the null! only tells the compiler to accept
        /// the missing initial value, so a read before Awake would see null.
        /// </summary>
        private static ConfigEntry<Toggle> _serverConfigLocked = null!;

        /// <summary>
        /// Called once by BepInEx when the plugin loads. The order is: hold off config saving, bind
        /// and register the lock entry, switch on PieceManager configuration, build every piece and
        /// prefab, run the other registrations, apply Harmony patches, start the watcher, then save
        /// the config once.
        /// </summary>
        public void Awake()
        {
            // Remembered so the setting can be put back after the single Save near the end of
            // Awake.
            bool originalSaveSetting = Config.SaveOnConfigSet;
            // With saving on set switched off, binding entries during Awake does not rewrite the
            // file after each one; the Config.Save near the end writes everything in one pass.
            Config.SaveOnConfigSet = false;
            // Bound in section "1 - General" with the default On. This call goes through the
            // string overload, and since synchronizedSetting is left at its default true, the
            // stored description ends in " [Synced with Server]".
            _serverConfigLocked = config("1 - General", "Lock Configuration", Toggle.On,
                "If on, the configuration is locked and can be changed by server admins only.");
            // Makes this entry ServerSync's lock for the mod: while it is On, synced entries can
            // be changed only by server admins, as the description says.
            ConfigSync.AddLockingConfigEntry(_serverConfigLocked);

            #region piecemanager

            // Set before the first BuildPiece is constructed, so PieceManager builds settings for
            // pieces whose SpecialProperties leave NoConfig false.
            BuildPiece.ConfigurationEnabled = true;
            // First Endor piece. The three strings are the asset bundle name, the prefab name
            // inside it, and the folder name. Every block in this region follows the same steps:
            // construct, set text in two languages, add the cost, set category, station and tool,
            // set SpecialProperties, and for most Endor pieces take a snapshot. This tree takes a
            // snapshot but registers no material or shader swap.
            BuildPiece _star = new BuildPiece("endordeco", "STA_LargeTree3", "assets");
            // Each piece in this file gets text in exactly two languages, English and Spanish, for
            // both its name and its description.
            _star.Name.English("Endor Giant Tree IV");
            _star.Name.Spanish("Árbol gigante de Endor IV");
            _star.Description.English("A massive ancient tree that rises above the dense forests of Endor.");
            _star.Description.Spanish("Un enorme árbol ancestral que se eleva sobre los densos bosques de Endor.");
            // Cost is one CreditobancarioBronce; the true third argument marks it as recovered
            // when the piece is deconstructed. Most pieces below pass true, while the
            // spacialplants set passes false.
            _star.RequiredItems.Add("CreditobancarioBronce", 1, true);
            // Category given by name. "Endor" is not a BuildPieceCategory value, so it is treated
            // as a named category; later pieces use "Utilidades", "Plantas", "Decoraciones",
            // "Desierto" and "Imperio" the same way, while two pieces use the
            // BuildPieceCategory.Misc value instead.
            _star.Category.Set("Endor");
            // Crafting station is looked up by the name ForjaEstelar; every piece in this file
            // names this same station.
            _star.Crafting.Set("ForjaEstelar");
            // Starwarshammer is the build tool whose menu lists this piece; each piece in this
            // file adds only this one tool.
            _star.Tool.Add("Starwarshammer");
            // AdminOnly false leaves the piece to all players, and NoConfig false keeps
            // PieceManager's generated settings for it. Only three pieces further down set
            // AdminOnly true.
            _star.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // Snapshot asks PieceManager to render the piece's icon from its prefab, here with
            // 1.3f as its argument. In this file only pieces from the endordeco bundle call it,
            // and two of those skip it.
            _star.Snapshot(1.3f);
            // Grove prefab from the same endordeco bundle; like the first tree it gets a snapshot
            // and keeps the prefab's materials without any swap.
            BuildPiece _star1 = new BuildPiece("endordeco", "STA_LargeArboleada", "assets");
            _star1.Name.English("Dense Endor Grove");
            _star1.Name.Spanish("Arboleda densa de Endor");
            _star1.Description.English("A dense group of trees used to create the lush and shadowed forests of Endor.");
            _star1.Description.Spanish("Un denso grupo de árboles utilizado para crear los frondosos y sombríos bosques de Endor.");
            _star1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _star1.Category.Set("Endor");
            _star1.Crafting.Set("ForjaEstelar");
            _star1.Tool.Add("Starwarshammer");
            _star1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _star1.Snapshot(1.3f);
            // Rock prefab; the last of the three opening pieces that take a snapshot without any
            // MaterialReplacer registration.
            BuildPiece _star2 = new BuildPiece("endordeco", "STA_Largeroca", "assets");
            _star2.Name.English("Large Endor Rock");
            _star2.Name.Spanish("Roca grande de Endor");
            _star2.Description.English("A massive natural rock formation found throughout the ancient forests of Endor.");
            _star2.Description.Spanish("Una enorme formación rocosa natural presente en los antiguos bosques de Endor.");
            _star2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _star2.Category.Set("Endor");
            _star2.Crafting.Set("ForjaEstelar");
            _star2.Tool.Add("Starwarshammer");
            _star2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _star2.Snapshot(1.3f);
            // First Endor piece that also goes through MaterialReplacer. Snapshot runs before the
            // two registrations, and both registrations read Prefab, which the constructor has
            // already filled.
            BuildPiece _ewokcable = new BuildPiece("endordeco", "STA_EwookCable", "assets");
            _ewokcable.Name.English("Ewok Rope Cable");
            _ewokcable.Name.Spanish("Cable de cuerda ewok");
            _ewokcable.Description.English("A strong rope cable used to connect structures and platforms throughout Ewok settlements.");
            _ewokcable.Description.Spanish("Un resistente cable de cuerda utilizado para conectar estructuras y plataformas de los asentamientos ewok.");
            _ewokcable.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _ewokcable.Category.Set("Endor");
            _ewokcable.Crafting.Set("ForjaEstelar");
            _ewokcable.Tool.Add("Starwarshammer");
            _ewokcable.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _ewokcable.Snapshot(1.3f);
            // Registers the built prefab for MaterialReplacer's material swap; it needs the prefab
            // from the piece, so it can only come after the constructor.
            MaterialReplacer.RegisterGameObjectForMatSwap(_ewokcable.Prefab);
            // Shader swap of kind PieceShader for the same prefab. Most swapped pieces here use
            // PieceShader; the two wall rugs use RugShader and the three large trees use
            // VegetationShader.
            MaterialReplacer.RegisterGameObjectForShaderSwap(_ewokcable.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Longer cable from the same bundle; it repeats the short cable's snapshot, material
            // swap and PieceShader swap.
            BuildPiece _ewokcable1 = new BuildPiece("endordeco", "STA_EwookCable1", "assets");
            _ewokcable1.Name.English("Long Ewok Rope Cable");
            _ewokcable1.Name.Spanish("Cable largo de cuerda ewok");
            _ewokcable1.Description.English("A long rope cable used between distant platforms and elevated Ewok structures.");
            _ewokcable1.Description.Spanish("Un largo cable de cuerda utilizado entre plataformas distantes y estructuras ewok elevadas.");
            _ewokcable1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _ewokcable1.Category.Set("Endor");
            _ewokcable1.Crafting.Set("ForjaEstelar");
            _ewokcable1.Tool.Add("Starwarshammer");
            _ewokcable1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _ewokcable1.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(_ewokcable1.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(_ewokcable1.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Ceremonial horn; snapshot, material swap and PieceShader swap as for the cables.
            BuildPiece _ewokcorneta = new BuildPiece("endordeco", "STA_EwookTrompetaceremonial", "assets");
            _ewokcorneta.Name.English("Ewok Ceremonial Horn");
            _ewokcorneta.Name.Spanish("Trompeta ceremonial ewok");
            _ewokcorneta.Description.English("A ceremonial horn used during Ewok celebrations, gatherings, and tribal rituals.");
            _ewokcorneta.Description.Spanish("Una trompeta ceremonial utilizada durante celebraciones, reuniones y rituales tribales ewok.");
            _ewokcorneta.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _ewokcorneta.Category.Set("Endor");
            _ewokcorneta.Crafting.Set("ForjaEstelar");
            _ewokcorneta.Tool.Add("Starwarshammer");
            _ewokcorneta.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _ewokcorneta.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(_ewokcorneta.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(_ewokcorneta.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // First of the two wall rugs, the only pieces here registered with RugShader rather
            // than PieceShader.
            BuildPiece _ewokra1 = new BuildPiece("endordeco", "STA_EwookWallRug", "assets");
            _ewokra1.Name.English("Ewok Tribal Wall Rug");
            _ewokra1.Name.Spanish("Tapiz mural tribal ewok");
            _ewokra1.Description.English("A handcrafted tribal wall rug decorated with traditional Ewok patterns.");
            _ewokra1.Description.Spanish("Un tapiz mural tribal elaborado a mano y decorado con patrones tradicionales ewok.");
            _ewokra1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _ewokra1.Category.Set("Endor");
            _ewokra1.Crafting.Set("ForjaEstelar");
            _ewokra1.Tool.Add("Starwarshammer");
            _ewokra1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _ewokra1.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(_ewokra1.Prefab);
            // RugShader kind, used again only for STA_EwookWallRug1 just below.
            MaterialReplacer.RegisterGameObjectForShaderSwap(_ewokra1.Prefab, MaterialReplacer.ShaderType.RugShader);
            // Second wall rug. Apart from its variable name it is set up exactly like the first,
            // RugShader included.
            BuildPiece _piseza = new BuildPiece("endordeco", "STA_EwookWallRug1", "assets");
            _piseza.Name.English("Ewok Ceremonial Wall Rug");
            _piseza.Name.Spanish("Tapiz mural ceremonial ewok");
            _piseza.Description.English("A ceremonial wall rug displaying the symbols and traditions of an Ewok tribe.");
            _piseza.Description.Spanish("Un tapiz mural ceremonial que representa los símbolos y tradiciones de una tribu ewok.");
            _piseza.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _piseza.Category.Set("Endor");
            _piseza.Crafting.Set("ForjaEstelar");
            _piseza.Tool.Add("Starwarshammer");
            _piseza.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _piseza.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(_piseza.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(_piseza.Prefab, MaterialReplacer.ShaderType.RugShader);
            // Ceremonial drum; snapshot plus material swap and PieceShader swap.
            BuildPiece _ewoktambor = new BuildPiece("endordeco", "STA_EwookTamborceremonial", "assets");
            _ewoktambor.Name.English("Ewok Ceremonial Drum");
            _ewoktambor.Name.Spanish("Tambor ceremonial ewok");
            _ewoktambor.Description.English("A traditional drum played during Ewok ceremonies and forest celebrations.");
            _ewoktambor.Description.Spanish("Un tambor tradicional utilizado durante ceremonias ewok y celebraciones del bosque.");
            _ewoktambor.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _ewoktambor.Category.Set("Endor");
            _ewoktambor.Crafting.Set("ForjaEstelar");
            _ewoktambor.Tool.Add("Starwarshammer");
            _ewoktambor.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _ewoktambor.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(_ewoktambor.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(_ewoktambor.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Larger drum prefab with the "1" suffix; same setup as the drum above, only prefab
            // and text differ.
            BuildPiece twoktambor = new BuildPiece("endordeco", "STA_EwookTamborceremonial1", "assets");
            twoktambor.Name.English("Large Ewok Ceremonial Drum");
            twoktambor.Name.Spanish("Tambor ceremonial ewok grande");
            twoktambor.Description.English("A large ceremonial drum whose sound carries through the forests of Endor.");
            twoktambor.Description.Spanish("Un gran tambor ceremonial cuyo sonido se extiende por los bosques de Endor.");
            twoktambor.RequiredItems.Add("CreditobancarioBronce", 1, true);
            twoktambor.Category.Set("Endor");
            twoktambor.Crafting.Set("ForjaEstelar");
            twoktambor.Tool.Add("Starwarshammer");
            twoktambor.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            twoktambor.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(twoktambor.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(twoktambor.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Tribal drum prefab, a separate asset from the two ceremonial drums; same snapshot
            // and PieceShader path.
            BuildPiece _one = new BuildPiece("endordeco", "STA_EwookDrumceremonial", "assets");
            _one.Name.English("Ewok Tribal Drum");
            _one.Name.Spanish("Tambor tribal ewok");
            _one.Description.English("A tribal drum used to signal gatherings, warnings, and ceremonial events.");
            _one.Description.Spanish("Un tambor tribal utilizado para anunciar reuniones, advertencias y eventos ceremoniales.");
            _one.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _one.Category.Set("Endor");
            _one.Crafting.Set("ForjaEstelar");
            _one.Tool.Add("Starwarshammer");
            _one.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _one.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(_one.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(_one.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Smallest of three pot prefabs; each of the three gets a snapshot and a PieceShader
            // swap.
            BuildPiece _two = new BuildPiece("endordeco", "STA_EwookPot", "assets");
            _two.Name.English("Small Ewok Pot");
            _two.Name.Spanish("Vasija ewok pequeña");
            _two.Description.English("A small handcrafted clay pot used to store food, herbs, and forest supplies.");
            _two.Description.Spanish("Una pequeña vasija de arcilla utilizada para guardar alimentos, hierbas y suministros del bosque.");
            _two.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _two.Category.Set("Endor");
            _two.Crafting.Set("ForjaEstelar");
            _two.Tool.Add("Starwarshammer");
            _two.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _two.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(_two.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(_two.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Storage pot, prefab STA_EwookPot1; setup identical to the small pot.
            BuildPiece twoe = new BuildPiece("endordeco", "STA_EwookPot1", "assets");
            twoe.Name.English("Ewok Storage Pot");
            twoe.Name.Spanish("Vasija de almacenamiento ewok");
            twoe.Description.English("A traditional clay pot used by the Ewoks to preserve gathered food and materials.");
            twoe.Description.Spanish("Una vasija tradicional de arcilla utilizada por los ewoks para conservar alimentos y materiales recolectados.");
            twoe.RequiredItems.Add("CreditobancarioBronce", 1, true);
            twoe.Category.Set("Endor");
            twoe.Crafting.Set("ForjaEstelar");
            twoe.Tool.Add("Starwarshammer");
            twoe.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            twoe.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(twoe.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(twoe.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Decorated pot, prefab STA_EwookPot2; last of the pot trio with the same swaps.
            BuildPiece twoee = new BuildPiece("endordeco", "STA_EwookPot2", "assets");
            twoee.Name.English("Decorated Ewok Pot");
            twoee.Name.Spanish("Vasija ewok decorada");
            twoee.Description.English("A decorated clay pot displaying handcrafted Ewok patterns and tribal markings.");
            twoee.Description.Spanish("Una vasija de arcilla decorada con patrones artesanales y marcas tribales ewok.");
            twoee.RequiredItems.Add("CreditobancarioBronce", 1, true);
            twoee.Category.Set("Endor");
            twoee.Crafting.Set("ForjaEstelar");
            twoee.Tool.Add("Starwarshammer");
            twoee.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            twoee.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(twoee.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(twoee.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Wall spear; snapshot, material swap and PieceShader swap.
            BuildPiece three = new BuildPiece("endordeco", "STA_EwookWallLanza", "assets");
            three.Name.English("Ewok Wall Spear");
            three.Name.Spanish("Lanza mural ewok");
            three.Description.English("A handcrafted Ewok spear displayed upon a wall as a symbol of courage and protection.");
            three.Description.Spanish("Una lanza ewok artesanal colocada sobre un muro como símbolo de valor y protección.");
            three.RequiredItems.Add("CreditobancarioBronce", 1, true);
            three.Category.Set("Endor");
            three.Crafting.Set("ForjaEstelar");
            three.Tool.Add("Starwarshammer");
            three.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            three.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(three.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(three.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Hanging decoration; the last Ewok prop before the trophy group to register both
            // swaps.
            BuildPiece piece = new BuildPiece("endordeco", "STA_EwookColgantedecoracion", "assets");
            piece.Name.English("Ewok Hanging Decoration");
            piece.Name.Spanish("Decoración colgante ewok");
            piece.Description.English("A hanging ornament crafted from natural materials gathered throughout the forests of Endor.");
            piece.Description.Spanish("Un adorno colgante elaborado con materiales naturales recolectados en los bosques de Endor.");
            piece.RequiredItems.Add("CreditobancarioBronce", 1, true);
            piece.Category.Set("Endor");
            piece.Crafting.Set("ForjaEstelar");
            piece.Tool.Add("Starwarshammer");
            piece.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            piece.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(piece.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(piece.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // First of four clone-head trophies. Like the opening trees, these take a snapshot but
            // register no material or shader swap.
            BuildPiece pieceChead = new BuildPiece("endordeco", "STA_Ewookclonheaddecoracion", "assets");
            pieceChead.Name.English("Clone Head Trophy");
            pieceChead.Name.Spanish("Trofeo de cabeza de clon");
            pieceChead.Description.English("A captured clone head displayed as an unusual trophy within an Ewok settlement.");
            pieceChead.Description.Spanish("Una cabeza de clon capturada y exhibida como un extraño trofeo dentro de un asentamiento ewok.");
            pieceChead.RequiredItems.Add("CreditobancarioBronce", 1, true);
            pieceChead.Category.Set("Endor");
            pieceChead.Crafting.Set("ForjaEstelar");
            pieceChead.Tool.Add("Starwarshammer");
            pieceChead.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            pieceChead.Snapshot(1.3f);
            // Second trophy, prefab suffix 1; same snapshot-only setup.
            BuildPiece pieceChead1 = new BuildPiece("endordeco", "STA_Ewookclonheaddecoracion1", "assets");
            pieceChead1.Name.English("Clone Head Trophy II");
            pieceChead1.Name.Spanish("Trofeo de cabeza de clon II");
            pieceChead1.Description.English("A second clone head trophy collected and displayed by the inhabitants of Endor.");
            pieceChead1.Description.Spanish("Un segundo trofeo de cabeza de clon recolectado y exhibido por los habitantes de Endor.");
            pieceChead1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            pieceChead1.Category.Set("Endor");
            pieceChead1.Crafting.Set("ForjaEstelar");
            pieceChead1.Tool.Add("Starwarshammer");
            pieceChead1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            pieceChead1.Snapshot(1.3f);
            // Third trophy, prefab suffix 2; same snapshot-only setup.
            BuildPiece pieceChead2 = new BuildPiece("endordeco", "STA_Ewookclonheaddecoracion2", "assets");
            pieceChead2.Name.English("Clone Head Trophy III");
            pieceChead2.Name.Spanish("Trofeo de cabeza de clon III");
            pieceChead2.Description.English("A weathered clone head displayed as a warning and remembrance of past battles.");
            pieceChead2.Description.Spanish("Una cabeza de clon desgastada, exhibida como advertencia y recuerdo de antiguas batallas.");
            pieceChead2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            pieceChead2.Category.Set("Endor");
            pieceChead2.Crafting.Set("ForjaEstelar");
            pieceChead2.Tool.Add("Starwarshammer");
            pieceChead2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            pieceChead2.Snapshot(1.3f);
            // Fourth trophy, prefab suffix 3; last of the snapshot-only trophy group.
            BuildPiece pieceChead3 = new BuildPiece("endordeco", "STA_Ewookclonheaddecoracion3", "assets");
            pieceChead3.Name.English("Clone Head Trophy IV");
            pieceChead3.Name.Spanish("Trofeo de cabeza de clon IV");
            pieceChead3.Description.English("A decorated clone head trophy incorporated into the defenses and traditions of an Ewok village.");
            pieceChead3.Description.Spanish("Un trofeo decorado de cabeza de clon incorporado a las defensas y tradiciones de una aldea ewok.");
            pieceChead3.RequiredItems.Add("CreditobancarioBronce", 1, true);
            pieceChead3.Category.Set("Endor");
            pieceChead3.Crafting.Set("ForjaEstelar");
            pieceChead3.Tool.Add("Starwarshammer");
            pieceChead3.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            pieceChead3.Snapshot(1.3f);
            // Forest hut; snapshot, material swap and PieceShader swap.
            BuildPiece _one2 = new BuildPiece("endordeco", "STA_Ewookchoza", "assets");
            _one2.Name.English("Ewok Forest Hut");
            _one2.Name.Spanish("Choza forestal ewok");
            _one2.Description.English("A handcrafted forest hut providing shelter and warmth for the inhabitants of an Ewok village.");
            _one2.Description.Spanish("Una choza forestal construida a mano que proporciona refugio y calor a los habitantes de una aldea ewok.");
            _one2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            _one2.Category.Set("Endor");
            _one2.Crafting.Set("ForjaEstelar");
            _one2.Tool.Add("Starwarshammer");
            _one2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            _one2.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(_one2.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(_one2.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Bunker prefab. Unlike its Endor neighbours it calls neither Snapshot nor
            // MaterialReplacer, so no icon render and no swap are requested for it.
            BuildPiece three2 = new BuildPiece("endordeco", "STA_Piece_BunkerEndor", "assets");
            three2.Name.English("Imperial Endor Bunker");
            three2.Name.Spanish("Búnker imperial de Endor");
            three2.Description.English("A fortified Imperial bunker designed for operations in the dense forests of Endor, providing protection for troops, supplies, and command equipment.");
            three2.Description.Spanish("Un búnker imperial fortificado diseñado para operar en los densos bosques de Endor, proporcionando protección para tropas, suministros y equipos de mando.");
            three2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            three2.Category.Set("Endor");
            three2.Crafting.Set("ForjaEstelar");
            three2.Tool.Add("Starwarshammer");
            three2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // Bunker door; like the bunker, no Snapshot and no MaterialReplacer call follow its
            // SpecialProperties.
            BuildPiece BunkerTD = new BuildPiece("endordeco", "STA_Piece_DoorBunkerEndor", "assets");
            BunkerTD.Name.English("Endor Bunker Blast Door");
            BunkerTD.Name.Spanish("Compuerta blindada del búnker de Endor");
            BunkerTD.Description.English("A reinforced sliding blast door used to secure Imperial bunkers and restricted installations throughout Endor.");
            BunkerTD.Description.Spanish("Una compuerta corrediza reforzada utilizada para proteger búnkeres imperiales e instalaciones restringidas de Endor.");
            BunkerTD.RequiredItems.Add("CreditobancarioBronce", 1, true);
            BunkerTD.Category.Set("Endor");
            BunkerTD.Crafting.Set("ForjaEstelar");
            BunkerTD.Tool.Add("Starwarshammer");
            BunkerTD.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // First of three large trees registered with VegetationShader, the only pieces in this
            // file that use that shader kind.
            BuildPiece eos14 = new BuildPiece("endordeco", "STA_LargeTree", "assets");
            eos14.Name.English("Massive Endor Tree");
            eos14.Name.Spanish("Árbol gigantesco de Endor");
            eos14.Description.English("A colossal forest tree native to Endor, suitable for creating dense woodland settlements and elevated Ewok villages.");
            eos14.Description.Spanish("Un colosal árbol nativo de Endor, ideal para crear asentamientos boscosos y aldeas ewok elevadas.");
            eos14.RequiredItems.Add("CreditobancarioBronce", 1, true);
            eos14.Category.Set("Endor");
            eos14.Crafting.Set("ForjaEstelar");
            eos14.Tool.Add("Starwarshammer");
            eos14.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            eos14.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(eos14.Prefab);
            // VegetationShader swap for this tree's prefab; the material swap registered just
            // before applies to the same prefab.
            MaterialReplacer.RegisterGameObjectForShaderSwap(eos14.Prefab, MaterialReplacer.ShaderType.VegetationShader);
            // Second VegetationShader tree, prefab STA_LargeTree1.
            BuildPiece eos1 = new BuildPiece("endordeco", "STA_LargeTree1", "assets");
            eos1.Name.English("Ancient Endor Tree");
            eos1.Name.Spanish("Árbol ancestral de Endor");
            eos1.Description.English("An ancient towering tree whose enormous trunk provides a natural foundation for platforms, bridges, and forest structures.");
            eos1.Description.Spanish("Un antiguo árbol de gran altura cuyo enorme tronco proporciona una base natural para plataformas, puentes y estructuras del bosque.");
            eos1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            eos1.Category.Set("Endor");
            eos1.Crafting.Set("ForjaEstelar");
            eos1.Tool.Add("Starwarshammer");
            eos1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            eos1.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(eos1.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(eos1.Prefab, MaterialReplacer.ShaderType.VegetationShader);
            // Third VegetationShader tree, prefab STA_LargeTree2. STA_LargeTree3 at the top of the
            // region uses no swap at all.
            BuildPiece eos2 = new BuildPiece("endordeco", "STA_LargeTree2", "assets");
            eos2.Name.English("Great Endor Canopy Tree");
            eos2.Name.Spanish("Gran árbol de dosel de Endor");
            eos2.Description.English("A broad canopy tree from the forests of Endor, designed to add height, shade, and depth to woodland environments.");
            eos2.Description.Spanish("Un amplio árbol de dosel de los bosques de Endor, diseñado para aportar altura, sombra y profundidad a los entornos boscosos.");
            eos2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            eos2.Category.Set("Endor");
            eos2.Crafting.Set("ForjaEstelar");
            eos2.Tool.Add("Starwarshammer");
            eos2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            eos2.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(eos2.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(eos2.Prefab, MaterialReplacer.ShaderType.VegetationShader);
            // First of four central trunk prefabs; the trunks go back to PieceShader for their
            // swap.
            BuildPiece t00 = new BuildPiece("endordeco", "STA_CentralTronco", "assets");
            t00.Name.English("Central Ewok Tree Trunk");
            t00.Name.Spanish("Tronco central ewok");
            t00.Description.English("A massive central trunk prepared to support elevated Ewok platforms and interconnected forest structures.");
            t00.Description.Spanish("Un enorme tronco central preparado para sostener plataformas ewok elevadas y estructuras forestales interconectadas.");
            t00.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t00.Category.Set("Endor");
            t00.Crafting.Set("ForjaEstelar");
            t00.Tool.Add("Starwarshammer");
            t00.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t00.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t00.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t00.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Trunk prefab suffix 1; same snapshot and PieceShader swap as the first trunk.
            BuildPiece t01 = new BuildPiece("endordeco", "STA_CentralTronco1", "assets");
            t01.Name.English("Reinforced Ewok Tree Trunk");
            t01.Name.Spanish("Tronco ewok reforzado");
            t01.Description.English("A reinforced forest trunk adapted as a structural core for Ewok walkways, shelters, and observation platforms.");
            t01.Description.Spanish("Un tronco forestal reforzado y adaptado como núcleo estructural para pasarelas, refugios y plataformas de observación ewok.");
            t01.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t01.Category.Set("Endor");
            t01.Crafting.Set("ForjaEstelar");
            t01.Tool.Add("Starwarshammer");
            t01.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t01.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t01.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t01.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Trunk prefab suffix 2; same setup.
            BuildPiece t02 = new BuildPiece("endordeco", "STA_CentralTronco2", "assets");
            t02.Name.English("Wide Ewok Tree Trunk");
            t02.Name.Spanish("Tronco ancho ewok");
            t02.Description.English("A wide tree trunk used as the central support for large elevated villages hidden among the trees of Endor.");
            t02.Description.Spanish("Un tronco ancho utilizado como soporte central para grandes aldeas elevadas ocultas entre los árboles de Endor.");
            t02.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t02.Category.Set("Endor");
            t02.Crafting.Set("ForjaEstelar");
            t02.Tool.Add("Starwarshammer");
            t02.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t02.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t02.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t02.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Trunk prefab suffix 3; last of the four trunks.
            BuildPiece t03 = new BuildPiece("endordeco", "STA_CentralTronco3", "assets");
            t03.Name.English("Ancient Ewok Tree Trunk");
            t03.Name.Spanish("Tronco ancestral ewok");
            t03.Description.English("An ancient hollowed forest trunk converted into a durable foundation for elevated Ewok construction.");
            t03.Description.Spanish("Un antiguo tronco forestal ahuecado y convertido en una base resistente para construcciones ewok elevadas.");
            t03.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t03.Category.Set("Endor");
            t03.Crafting.Set("ForjaEstelar");
            t03.Tool.Add("Starwarshammer");
            t03.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t03.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t03.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t03.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // First of five platform prefabs, STA_EwookPlataform with no suffix; each takes a
            // snapshot and a PieceShader swap.
            BuildPiece t0 = new BuildPiece("endordeco", "STA_EwookPlataform", "assets");
            t0.Name.English("Ewok Forest Platform");
            t0.Name.Spanish("Plataforma forestal ewok");
            t0.Description.English("A wooden platform built around the giant trees of Endor, forming the foundation of an elevated Ewok settlement.");
            t0.Description.Spanish("Una plataforma de madera construida alrededor de los árboles gigantes de Endor, que sirve como base para un asentamiento ewok elevado.");
            t0.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t0.Category.Set("Endor");
            t0.Crafting.Set("ForjaEstelar");
            t0.Tool.Add("Starwarshammer");
            t0.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t0.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t0.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t0.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Platform suffix 1; same setup as the first platform.
            BuildPiece t1 = new BuildPiece("endordeco", "STA_EwookPlataform1", "assets");
            t1.Name.English("Ewok Circular Platform");
            t1.Name.Spanish("Plataforma circular ewok");
            t1.Description.English("A circular wooden platform used to connect shelters, bridges, and gathering areas high above the forest floor.");
            t1.Description.Spanish("Una plataforma circular de madera utilizada para conectar refugios, puentes y zonas de reunión sobre el suelo del bosque.");
            t1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t1.Category.Set("Endor");
            t1.Crafting.Set("ForjaEstelar");
            t1.Tool.Add("Starwarshammer");
            t1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t1.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t1.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t1.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Platform suffix 2; same setup.
            BuildPiece t2 = new BuildPiece("endordeco", "STA_EwookPlataform2", "assets");
            t2.Name.English("Ewok Elevated Platform");
            t2.Name.Spanish("Plataforma elevada ewok");
            t2.Description.English("An elevated forest platform designed for lookout posts, dwellings, and defensive positions among the treetops.");
            t2.Description.Spanish("Una plataforma forestal elevada diseñada para puestos de vigilancia, viviendas y posiciones defensivas entre las copas de los árboles.");
            t2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t2.Category.Set("Endor");
            t2.Crafting.Set("ForjaEstelar");
            t2.Tool.Add("Starwarshammer");
            t2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t2.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t2.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t2.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Platform suffix 3; same setup.
            BuildPiece t3 = new BuildPiece("endordeco", "STA_EwookPlataform3", "assets");
            t3.Name.English("Ewok Village Platform");
            t3.Name.Spanish("Plataforma de aldea ewok");
            t3.Description.English("A spacious wooden platform suitable for constructing the central areas of an Ewok village.");
            t3.Description.Spanish("Una espaciosa plataforma de madera adecuada para construir las zonas centrales de una aldea ewok.");
            t3.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t3.Category.Set("Endor");
            t3.Crafting.Set("ForjaEstelar");
            t3.Tool.Add("Starwarshammer");
            t3.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t3.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t3.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t3.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Platform suffix 4; last of the five platforms.
            BuildPiece t4 = new BuildPiece("endordeco", "STA_EwookPlataform4", "assets");
            t4.Name.English("Ewok Canopy Platform");
            t4.Name.Spanish("Plataforma de dosel ewok");
            t4.Description.English("A high canopy platform that expands an Ewok settlement through the upper levels of Endor's forest.");
            t4.Description.Spanish("Una plataforma elevada de dosel que permite ampliar un asentamiento ewok por los niveles superiores del bosque de Endor.");
            t4.RequiredItems.Add("CreditobancarioBronce", 1, true);
            t4.Category.Set("Endor");
            t4.Crafting.Set("ForjaEstelar");
            t4.Tool.Add("Starwarshammer");
            t4.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            t4.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(t4.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(t4.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // First palisade, prefab STA_EwookWALL; snapshot and PieceShader swap.
            BuildPiece w00 = new BuildPiece("endordeco", "STA_EwookWALL", "assets");
            w00.Name.English("Ewok Timber Palisade");
            w00.Name.Spanish("Empalizada de madera ewok");
            w00.Description.English("A rugged timber palisade assembled from Endor wood to protect Ewok platforms and forest settlements.");
            w00.Description.Spanish("Una resistente empalizada construida con madera de Endor para proteger plataformas ewok y asentamientos forestales.");
            w00.RequiredItems.Add("CreditobancarioBronce", 1, true);
            w00.Category.Set("Endor");
            w00.Crafting.Set("ForjaEstelar");
            w00.Tool.Add("Starwarshammer");
            w00.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            w00.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(w00.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(w00.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Second palisade, prefab STA_EwookWALL1; same setup.
            BuildPiece w01 = new BuildPiece("endordeco", "STA_EwookWALL1", "assets");
            w01.Name.English("Reinforced Ewok Palisade");
            w01.Name.Spanish("Empalizada ewok reforzada");
            w01.Description.English("A reinforced wooden wall used to secure elevated villages, bridges, and strategic paths through the forest.");
            w01.Description.Spanish("Un muro de madera reforzado utilizado para proteger aldeas elevadas, puentes y caminos estratégicos del bosque.");
            w01.RequiredItems.Add("CreditobancarioBronce", 1, true);
            w01.Category.Set("Endor");
            w01.Crafting.Set("ForjaEstelar");
            w01.Tool.Add("Starwarshammer");
            w01.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            w01.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(w01.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(w01.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Wooden bridge; snapshot, material swap and PieceShader swap.
            BuildPiece ewookpuentewood = new BuildPiece("endordeco", "STA_Ewookpuentewood", "assets");
            ewookpuentewood.Name.English("Ewok Wooden Bridge");
            ewookpuentewood.Name.Spanish("Puente de madera ewok");
            ewookpuentewood.Description.English("A suspended wooden bridge that connects platforms and tree settlements across the forest canopy.");
            ewookpuentewood.Description.Spanish("Un puente colgante de madera que conecta plataformas y asentamientos entre las copas de los árboles.");
            ewookpuentewood.RequiredItems.Add("CreditobancarioBronce", 1, true);
            ewookpuentewood.Category.Set("Endor");
            ewookpuentewood.Crafting.Set("ForjaEstelar");
            ewookpuentewood.Tool.Add("Starwarshammer");
            ewookpuentewood.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            ewookpuentewood.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(ewookpuentewood.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(ewookpuentewood.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // Long bridge, prefab suffix 1; same setup as the short bridge.
            BuildPiece ewookpuentewood1 = new BuildPiece("endordeco", "STA_Ewookpuentewood1", "assets");
            ewookpuentewood1.Name.English("Long Ewok Wooden Bridge");
            ewookpuentewood1.Name.Spanish("Puente largo de madera ewok");
            ewookpuentewood1.Description.English("A long suspended walkway built to connect distant Ewok platforms and traverse wide gaps between Endor trees.");
            ewookpuentewood1.Description.Spanish("Una larga pasarela suspendida construida para conectar plataformas ewok distantes y atravesar grandes espacios entre los árboles de Endor.");
            ewookpuentewood1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            ewookpuentewood1.Category.Set("Endor");
            ewookpuentewood1.Crafting.Set("ForjaEstelar");
            ewookpuentewood1.Tool.Add("Starwarshammer");
            ewookpuentewood1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            ewookpuentewood1.Snapshot(1.3f);
            MaterialReplacer.RegisterGameObjectForMatSwap(ewookpuentewood1.Prefab);
            MaterialReplacer.RegisterGameObjectForShaderSwap(ewookpuentewood1.Prefab, MaterialReplacer.ShaderType.PieceShader);
            // First of two totems; they end the Endor region with a snapshot and no
            // MaterialReplacer registration.
            BuildPiece awokt1 = new BuildPiece("endordeco", "STA_Totemewook1", "assets");
            awokt1.Name.English("Ewok Tribal Totem");
            awokt1.Name.Spanish("Tótem tribal ewok");
            awokt1.Description.English("A carved tribal totem representing Ewok traditions, ancestry, and protection within the forest community.");
            awokt1.Description.Spanish("Un tótem tribal tallado que representa las tradiciones, la ascendencia y la protección de la comunidad ewok.");
            awokt1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            awokt1.Category.Set("Endor");
            awokt1.Crafting.Set("ForjaEstelar");
            awokt1.Tool.Add("Starwarshammer");
            awokt1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            awokt1.Snapshot(1.3f);
            // Second totem; its snapshot is the last one taken in Awake.
            BuildPiece awokt = new BuildPiece("endordeco", "STA_TotemGorax", "assets");
            awokt.Name.English("Gorax Warning Totem");
            awokt.Name.Spanish("Tótem de advertencia Gorax");
            awokt.Description.English("An imposing forest totem used by the Ewoks as a warning against the dangerous Gorax that roam remote regions of Endor.");
            awokt.Description.Spanish("Un imponente tótem forestal utilizado por los ewoks como advertencia contra los peligrosos Gorax que habitan regiones remotas de Endor.");
            awokt.RequiredItems.Add("CreditobancarioBronce", 1, true);
            awokt.Category.Set("Endor");
            awokt.Crafting.Set("ForjaEstelar");
            awokt.Tool.Add("Starwarshammer");
            awokt.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            awokt.Snapshot(1.3f);
            // PÁGINA 1 
            BuildPiece otheref = new BuildPiece("utilitex", "Mini-Horno", "assets");
            // The Mini-Horno piece built just above starts the utilitex pieces. These go into
            // "Utilidades", take no snapshot, register no swap, and keep NoConfig false.
            otheref.Name.English("Compact Industrial Furnace");
            otheref.Name.Spanish("Horno industrial compacto");
            otheref.Description.English("A compact industrial furnace designed to process ores and materials in bases where space is limited.");
            otheref.Description.Spanish("Un horno industrial compacto diseñado para procesar minerales y materiales en bases donde el espacio es limitado.");
            otheref.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref.Category.Set("Utilidades");
            otheref.Crafting.Set("ForjaEstelar");
            otheref.Tool.Add("Starwarshammer");
            otheref.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // Elevator prefab U_elevator from utilitex; same category and setup as the furnace.
            BuildPiece otheref1 = new BuildPiece("utilitex", "U_elevator", "assets");
            otheref1.Name.English("Industrial Utility Elevator");
            otheref1.Name.Spanish("Elevador industrial de utilidad");
            otheref1.Description.English("A technological elevator designed to connect different levels of industrial bases, hangars, and fortified installations.");
            otheref1.Description.Spanish("Un elevador tecnológico diseñado para conectar distintos niveles de bases industriales, hangares e instalaciones fortificadas.");
            otheref1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref1.Category.Set("Utilidades");
            otheref1.Crafting.Set("ForjaEstelar");
            otheref1.Tool.Add("Starwarshammer");
            otheref1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // First of three blueprint prefabs, U_Plano1 to U_Plano3, each set up the same way.
            BuildPiece eof1 = new BuildPiece("utilitex", "U_Plano1", "assets");
            eof1.Name.English("Small Construction Blueprint");
            eof1.Name.Spanish("Plano de construcción pequeño");
            eof1.Description.English("A compact construction planning station used to organize small structures and technological projects.");
            eof1.Description.Spanish("Una estación compacta de planificación utilizada para organizar estructuras pequeñas y proyectos tecnológicos.");
            eof1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            eof1.Category.Set("Utilidades");
            eof1.Crafting.Set("ForjaEstelar");
            eof1.Tool.Add("Starwarshammer");
            eof1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // Medium blueprint, prefab U_Plano2.
            BuildPiece of2 = new BuildPiece("utilitex", "U_Plano2", "assets");
            of2.Name.English("Medium Construction Blueprint");
            of2.Name.Spanish("Plano de construcción mediano");
            of2.Description.English("A medium-sized construction planning station for coordinating larger structures and advanced projects.");
            of2.Description.Spanish("Una estación mediana de planificación destinada a coordinar estructuras más grandes y proyectos avanzados.");
            of2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            of2.Category.Set("Utilidades");
            of2.Crafting.Set("ForjaEstelar");
            of2.Tool.Add("Starwarshammer");
            of2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // Large blueprint, prefab U_Plano3; last piece of the utilitex bundle.
            BuildPiece of3 = new BuildPiece("utilitex", "U_Plano3", "assets");
            of3.Name.English("Large Construction Blueprint");
            of3.Name.Spanish("Plano de construcción grande");
            of3.Description.English("A large construction planning station intended for major bases, settlements, and extensive technological projects.");
            of3.Description.Spanish("Una gran estación de planificación destinada a bases mayores, asentamientos y proyectos tecnológicos de gran escala.");
            of3.RequiredItems.Add("CreditobancarioBronce", 1, true);
            of3.Category.Set("Utilidades");
            of3.Crafting.Set("ForjaEstelar");
            of3.Tool.Add("Starwarshammer");
            of3.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // PÁGINA 2 - SPACIAL PLANTS

            BuildPiece otheref2 = new BuildPiece("spacialplants", "SUN_Hongo", "assets");
            // The SUN_Hongo piece built just above begins the spacialplants bundle. Every piece in
            // this bundle goes into "Plantas", passes false as the recover flag and sets NoConfig
            // true.
            otheref2.Name.English("Alien Bioluminescent Mushroom");
            otheref2.Name.Spanish("Hongo bioluminiscente alienígena");
            otheref2.Description.English("A towering fungal growth native to alien worlds, emitting a soft, pulsating glow.");
            otheref2.Description.Spanish("Un enorme hongo originario de mundos alienígenas que emite un resplandor suave y pulsante.");
            // The false third argument means this one CreditobancarioBronce is not given back when
            // the piece is removed; the same holds for every spacialplants piece.
            otheref2.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref2.Category.Set("Plantas");
            otheref2.Crafting.Set("ForjaEstelar");
            otheref2.Tool.Add("Starwarshammer");
            // NoConfig true: PieceManager makes no settings for this piece, so its cost, station,
            // tool and category stay as written here.
            otheref2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Plant prefab SUN_Planta1; same non-recovered cost and NoConfig true as the mushroom.
            BuildPiece otheref3 = new BuildPiece("spacialplants", "SUN_Planta1", "assets");
            otheref3.Name.English("Xenoflora Sprout");
            otheref3.Name.Spanish("Brote de xenoflora");
            otheref3.Description.English("A small, vibrant plant from an extraterrestrial ecosystem, with unknown properties.");
            otheref3.Description.Spanish("Una pequeña y vibrante planta de un ecosistema extraterrestre, cuyas propiedades todavía son desconocidas.");
            otheref3.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref3.Category.Set("Plantas");
            otheref3.Crafting.Set("ForjaEstelar");
            otheref3.Tool.Add("Starwarshammer");
            otheref3.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Plant prefab SUN_Planta2; same setup.
            BuildPiece otheref4 = new BuildPiece("spacialplants", "SUN_Planta2", "assets");
            otheref4.Name.English("Crystalline Bloom");
            otheref4.Name.Spanish("Floración cristalina");
            otheref4.Description.English("A delicate alien flower, its petals formed from shimmering, unknown crystals.");
            otheref4.Description.Spanish("Una delicada flor alienígena cuyos pétalos parecen estar formados por cristales desconocidos y brillantes.");
            otheref4.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref4.Category.Set("Plantas");
            otheref4.Crafting.Set("ForjaEstelar");
            otheref4.Tool.Add("Starwarshammer");
            otheref4.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Plant prefab SUN_Planta3; same setup.
            BuildPiece otheref5 = new BuildPiece("spacialplants", "SUN_Planta3", "assets");
            otheref5.Name.English("Vinetendon Plant");
            otheref5.Name.Spanish("Planta de zarcillos fibrosos");
            otheref5.Description.English("A resilient alien vine with tough, cord-like tendrils, often found clinging to rocky surfaces.");
            otheref5.Description.Spanish("Una resistente enredadera alienígena con zarcillos duros y fibrosos que suele aferrarse a superficies rocosas.");
            otheref5.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref5.Category.Set("Plantas");
            otheref5.Crafting.Set("ForjaEstelar");
            otheref5.Tool.Add("Starwarshammer");
            otheref5.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Plant prefab SUN_Planta4; same setup.
            BuildPiece otheref6 = new BuildPiece("spacialplants", "SUN_Planta4", "assets");
            otheref6.Name.English("Gaseous Puffball Flora");
            otheref6.Name.Spanish("Flora de esporas gaseosas");
            otheref6.Description.English("A strange alien plant that releases small, harmless pockets of colorful gas when disturbed.");
            otheref6.Description.Spanish("Una extraña planta alienígena que libera pequeñas bolsas de gas colorido e inofensivo cuando es perturbada.");
            otheref6.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref6.Category.Set("Plantas");
            otheref6.Crafting.Set("ForjaEstelar");
            otheref6.Tool.Add("Starwarshammer");
            otheref6.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Plant prefab SUN_Planta5; same setup.
            BuildPiece otheref7 = new BuildPiece("spacialplants", "SUN_Planta5", "assets");
            otheref7.Name.English("Spore Bloom Cluster");
            otheref7.Name.Spanish("Racimo de flores de esporas");
            otheref7.Description.English("A collection of alien plants that release airborne spores, potentially for reproduction or defense.");
            otheref7.Description.Spanish("Un conjunto de plantas alienígenas que libera esporas al aire para reproducirse o defenderse.");
            otheref7.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref7.Category.Set("Plantas");
            otheref7.Crafting.Set("ForjaEstelar");
            otheref7.Tool.Add("Starwarshammer");
            otheref7.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Rock-like prefab SUN_Rocaallien, still placed in "Plantas" with the plants' setup.
            BuildPiece otheref8 = new BuildPiece("spacialplants", "SUN_Rocaallien", "assets");
            otheref8.Name.English("Strange Alien Formation");
            otheref8.Name.Spanish("Formación alienígena extraña");
            otheref8.Description.English("A peculiar rock formation found on distant planets, possibly of geological or even biological origin.");
            otheref8.Description.Spanish("Una peculiar formación rocosa hallada en planetas lejanos, posiblemente de origen geológico o incluso biológico.");
            otheref8.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref8.Category.Set("Plantas");
            otheref8.Crafting.Set("ForjaEstelar");
            otheref8.Tool.Add("Starwarshammer");
            otheref8.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Foliage prefab SUN_Canopia_leaves; same setup.
            BuildPiece otheref9 = new BuildPiece("spacialplants", "SUN_Canopia_leaves", "assets");
            otheref9.Name.English("Canopian Alien Foliage");
            otheref9.Name.Spanish("Follaje alienígena canopiano");
            otheref9.Description.English("Lush, vibrant leaves from the alien flora of the Canopian Sector, providing unique atmospheric filtration and a striking visual.");
            otheref9.Description.Spanish("Hojas exuberantes de la flora alienígena del Sector Canopiano, capaces de filtrar la atmósfera y decorar cualquier entorno.");
            otheref9.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref9.Category.Set("Plantas");
            otheref9.Crafting.Set("ForjaEstelar");
            otheref9.Tool.Add("Starwarshammer");
            otheref9.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Prefab SUN_DeathSinger; set up like the other plants, with no extra support class
            // attached.
            BuildPiece otheref10 = new BuildPiece("spacialplants", "SUN_DeathSinger", "assets");
            otheref10.Name.English("Death Singer Plant");
            otheref10.Name.Spanish("Planta Cantora de la Muerte");
            otheref10.Description.English("A menacing carnivorous alien plant known for its eerie, high-pitched hum that lures unsuspecting prey. Handle with extreme caution.");
            otheref10.Description.Spanish("Una amenazante planta carnívora conocida por su inquietante zumbido agudo, con el que atrae a presas desprevenidas. Manipular con extremo cuidado.");
            otheref10.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref10.Category.Set("Plantas");
            otheref10.Crafting.Set("ForjaEstelar");
            otheref10.Tool.Add("Starwarshammer");
            otheref10.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Prefab SUN_Mangrovia; same setup.
            BuildPiece otheref11 = new BuildPiece("spacialplants", "SUN_Mangrovia", "assets");
            otheref11.Name.English("Xenomangrove Sprout");
            otheref11.Name.Spanish("Brote de xenomangle");
            otheref11.Description.English("A resilient alien mangrove variant, adapted to thrive in harsh, often saline, extraterrestrial environments. Its roots stabilize exotic ecosystems.");
            otheref11.Description.Spanish("Una variante resistente de manglar alienígena, adaptada a ambientes extraterrestres hostiles y salinos. Sus raíces estabilizan ecosistemas exóticos.");
            otheref11.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref11.Category.Set("Plantas");
            otheref11.Crafting.Set("ForjaEstelar");
            otheref11.Tool.Add("Starwarshammer");
            otheref11.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Prefab SUN_Waterdrunk; same setup.
            BuildPiece otheref12 = new BuildPiece("spacialplants", "SUN_Waterdrunk", "assets");
            otheref12.Name.English("Hydro-Absorbing Flora");
            otheref12.Name.Spanish("Flora hidroabsorbente");
            otheref12.Description.English("A fascinating alien plant with an immense capacity to absorb and store moisture, making it a vital resource in arid extraterrestrial landscapes.");
            otheref12.Description.Spanish("Una fascinante planta alienígena capaz de absorber y almacenar enormes cantidades de humedad, un recurso vital en paisajes extraterrestres áridos.");
            otheref12.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref12.Category.Set("Plantas");
            otheref12.Crafting.Set("ForjaEstelar");
            otheref12.Tool.Add("Starwarshammer");
            otheref12.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Prefab SUN_Wtfisthat1; same setup.
            BuildPiece otheref13 = new BuildPiece("spacialplants", "SUN_Wtfisthat1", "assets");
            otheref13.Name.English("Unidentified Alien Growth");
            otheref13.Name.Spanish("Crecimiento alienígena no identificado");
            otheref13.Description.English("A bizarre and unsettling extraterrestrial organism defying conventional classification. Its true nature and purpose remain a mystery.");
            otheref13.Description.Spanish("Un organismo extraterrestre extraño e inquietante que desafía toda clasificación convencional. Su verdadera naturaleza y propósito siguen siendo un misterio.");
            otheref13.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref13.Category.Set("Plantas");
            otheref13.Crafting.Set("ForjaEstelar");
            otheref13.Tool.Add("Starwarshammer");
            otheref13.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Prefab SUN_Planta7, registered after SUN_Planta5 and the other named prefabs; same
            // setup.
            BuildPiece otheref14 = new BuildPiece("spacialplants", "SUN_Planta7", "assets");
            otheref14.Name.English("Exotic Fungal Column");
            otheref14.Name.Spanish("Columna fúngica exótica");
            otheref14.Description.English("A peculiar vertical biological formation of extraterrestrial origin, with bulbous segments and appendages reminiscent of fungi. It emits a unique organic aura.");
            otheref14.Description.Spanish("Una peculiar formación biológica vertical de origen extraterrestre, con segmentos bulbosos y apéndices semejantes a hongos. Emite una singular aura orgánica.");
            otheref14.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref14.Category.Set("Plantas");
            otheref14.Crafting.Set("ForjaEstelar");
            otheref14.Tool.Add("Starwarshammer");
            otheref14.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Prefab SUN_Planta8; same setup.
            BuildPiece otheref15 = new BuildPiece("spacialplants", "SUN_Planta8", "assets");
            otheref15.Name.English("Alien Thorny Bush");
            otheref15.Name.Spanish("Arbusto espinoso alienígena");
            otheref15.Description.English("A dense, thorny alien bush with a sprawling, irregular growth pattern. Ideal for creating natural barriers or adding wild alien foliage to a landscape.");
            otheref15.Description.Spanish("Un denso arbusto alienígena cubierto de espinas y de crecimiento irregular. Ideal para crear barreras naturales o vegetación salvaje.");
            otheref15.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref15.Category.Set("Plantas");
            otheref15.Crafting.Set("ForjaEstelar");
            otheref15.Tool.Add("Starwarshammer");
            otheref15.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Prefab SUN_Planta9; last piece of the spacialplants bundle.
            BuildPiece otheref16 = new BuildPiece("spacialplants", "SUN_Planta9", "assets");
            otheref16.Name.English("Alien Bulb-Tipped Reed");
            otheref16.Name.Spanish("Junco alienígena de bulbos luminosos");
            otheref16.Description.English("A slender, fibrous alien plant characterized by multiple tall stalks culminating in glowing orbs or seed pods. Often found in swampy or humid extraterrestrial regions.");
            otheref16.Description.Spanish("Una planta alienígena delgada y fibrosa, formada por tallos altos rematados en orbes luminosos o cápsulas de semillas. Suele crecer en zonas húmedas o pantanosas.");
            otheref16.RequiredItems.Add("CreditobancarioBronce", 1, false);
            otheref16.Category.Set("Plantas");
            otheref16.Crafting.Set("ForjaEstelar");
            otheref16.Tool.Add("Starwarshammer");
            otheref16.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };


            // Space Decoration - PÁGINA 3
            BuildPiece otheref17 = new BuildPiece("spacialdecoration", "STA_Trap", "assets");
            // The STA_Trap piece built just above begins the spacialdecoration pieces. From here
            // the recover flag is true again and NoConfig stays true until the desert pieces end.
            otheref17.Name.English("Laser Perimeter Trap");
            otheref17.Name.Spanish("Trampa perimetral láser");
            otheref17.Description.English("A compact trap that deploys a low-visibility laser grid, triggering alarms or damage when crossed.");
            otheref17.Description.Spanish("Una trampa compacta que despliega una rejilla láser poco visible y activa una alarma o inflige daño cuando alguien la atraviesa.");
            otheref17.RequiredItems.Add("CreditobancarioBronce", 1, true);
            // Category given as the BuildPieceCategory.Misc value rather than a name; only this
            // trap and the shield antenna do so.
            otheref17.Category.Set(BuildPieceCategory.Misc);
            otheref17.Crafting.Set("ForjaEstelar");
            otheref17.Tool.Add("Starwarshammer");
            // NoConfig true, as for all spacialdecoration pieces in this block, so no settings are
            // made for the trap.
            otheref17.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Bed prefab; category "Decoraciones", which most of this bundle's pieces share.
            BuildPiece otheref18 = new BuildPiece("spacialdecoration", "STA_Bed", "assets");
            otheref18.Name.English("Galactic Rest Bed");
            otheref18.Name.Spanish("Cama de descanso galáctica");
            otheref18.Description.English("A technologically advanced resting bed used across the galaxy, offering comfort and rapid recovery.");
            otheref18.Description.Spanish("Una cama de descanso tecnológicamente avanzada, utilizada por toda la galaxia para brindar comodidad y una recuperación rápida.");
            otheref18.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref18.Category.Set("Decoraciones");
            otheref18.Crafting.Set("ForjaEstelar");
            otheref18.Tool.Add("Starwarshammer");
            otheref18.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Senate pod prefab; same "Decoraciones" setup as the bed.
            BuildPiece otheref19 = new BuildPiece("spacialdecoration", "STA_Piece_Senate", "assets");
            otheref19.Name.English("Galactic Senate Pod");
            otheref19.Name.Spanish("Cápsula del Senado Galáctico");
            otheref19.Description.English("A floating Senate pod used during diplomatic sessions in the Galactic Senate of Coruscant.");
            otheref19.Description.Spanish("Una cápsula flotante utilizada durante las sesiones diplomáticas del Senado Galáctico de Coruscant.");
            otheref19.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref19.Category.Set("Decoraciones");
            otheref19.Crafting.Set("ForjaEstelar");
            otheref19.Tool.Add("Starwarshammer");
            otheref19.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Command table prefab STA_Piece_table01; same setup. The holographic map table near
            // the end of Awake is a separate prefab from the same bundle.
            BuildPiece otheref20 = new BuildPiece("spacialdecoration", "STA_Piece_table01", "assets");
            otheref20.Name.English("Galactic Command Table");
            otheref20.Name.Spanish("Mesa de mando galáctica");
            otheref20.Description.English("A tactical command table used for starship planning, holographic mapping, and mission briefings.");
            otheref20.Description.Spanish("Una mesa táctica de mando utilizada para planificar viajes estelares, consultar mapas holográficos y organizar misiones.");
            otheref20.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref20.Category.Set("Decoraciones");
            otheref20.Crafting.Set("ForjaEstelar");
            otheref20.Tool.Add("Starwarshammer");
            otheref20.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Throne prefab; same "Decoraciones" setup.
            BuildPiece otheref22 = new BuildPiece("spacialdecoration", "STA_Piece_Throne01", "assets");
            otheref22.Name.English("Imperial Throne");
            otheref22.Name.Spanish("Trono imperial");
            otheref22.Description.English("A dark, imposing throne inspired by Imperial design, radiating authority and dominance.");
            otheref22.Description.Spanish("Un trono oscuro e imponente de diseño imperial que transmite autoridad y dominio.");
            otheref22.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref22.Category.Set("Decoraciones");
            otheref22.Crafting.Set("ForjaEstelar");
            otheref22.Tool.Add("Starwarshammer");
            otheref22.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Battle droid statue prefab; same "Decoraciones" setup.
            BuildPiece otheref23 = new BuildPiece("spacialdecoration", "STA_Piece_Droidedebatalla", "assets");
            otheref23.Name.English("B1 Battle Droid Statue");
            otheref23.Name.Spanish("Estatua de droide de batalla B1");
            otheref23.Description.English("A life-sized decorative statue of a B1 Battle Droid, a relic from the Clone Wars era.");
            otheref23.Description.Spanish("Una estatua decorativa a tamaño real de un droide de batalla B1, reliquia de la era de las Guerras Clon.");
            otheref23.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref23.Category.Set("Decoraciones");
            otheref23.Crafting.Set("ForjaEstelar");
            otheref23.Tool.Add("Starwarshammer");
            otheref23.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Imperial turret. Four support calls follow, each reading Prefab from this piece, so
            // they depend on the constructor having loaded it; it is the only piece given to
            // ImperialTurretDualMuzzleSupport.
            BuildPiece otheref37 = new BuildPiece("spacialdecoration", "STA_Piece_ImperialTurret", "assets");
            otheref37.Name.English("Imperial Defense Turret");
            otheref37.Name.Spanish("Torreta de defensa imperial");
            otheref37.Description.English("A stationary Imperial turret designed for automated perimeter defense against enemy squads or wildlife.");
            otheref37.Description.Spanish("Una torreta imperial estacionaria diseñada para defender automáticamente el perímetro contra escuadrones enemigos o criaturas salvajes.");
            otheref37.RequiredItems.Add("CreditobancarioBronce", 1, true);
            // Turrets go into "Utilidades" with the utilitex pieces, even though they come from
            // another bundle.
            otheref37.Category.Set("Utilidades");
            otheref37.Crafting.Set("ForjaEstelar");
            otheref37.Tool.Add("Starwarshammer");
            otheref37.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            // Attach runs now on the prefab, while
            // ImperialTurretDualMuzzleSupport.Install(_harmony) runs later in Awake, after
            // PatchAll.
            ImperialTurretDualMuzzleSupport.Attach(otheref37.Prefab);
            // Passes 2 and 60f; the Hoth turret below passes 1 and 60f, so the two turrets differ
            // only in that first number for this call.
            TurretBurstFireSupport.Attach(otheref37.Prefab, 2, 60f);
            // Both turrets are registered with TurretTrophyTargetSupport; no other piece is.
            TurretTrophyTargetSupport.Register(otheref37.Prefab);
            // Names three projectile prefabs by string. The Hoth turret gets the same three, and
            // AntennaShieldSupport gets them plus three more, so renaming one of these prefabs
            // means updating every list.
            TurretProjectileDamageImmunitySupport.Register(
                otheref37.Prefab,
                "STA_GreatEnergyBateryBlu_projectile",
                "STA_GreatEnergyBateryGreen_projectile",
                "STA_GreatEnergyBateryRed_projectile");

            // Hoth turret; same bundle, category and recipe as the Imperial turret, with no
            // dual-muzzle attachment.
            BuildPiece otheref38 = new BuildPiece("spacialdecoration", "STA_Piece_HothTurret", "assets");
            otheref38.Name.English("Hoth Defense Laser Turret");
            otheref38.Name.Spanish("Torreta láser de defensa de Hoth");
            otheref38.Description.English("A Rebel Alliance laser turret used in the Battle of Hoth, ideal for cold and hostile environments.");
            otheref38.Description.Spanish("Una torreta láser de la Alianza Rebelde utilizada durante la batalla de Hoth, ideal para entornos fríos y hostiles.");
            otheref38.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref38.Category.Set("Utilidades");
            otheref38.Crafting.Set("ForjaEstelar");
            otheref38.Tool.Add("Starwarshammer");
            otheref38.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            // Burst fire attach with 1 and 60f; TurretBurstFireSupport.Install(_harmony) runs
            // after PatchAll, as for the Imperial turret.
            TurretBurstFireSupport.Attach(otheref38.Prefab, 1, 60f);
            // Trophy-target registration for the second and last turret.
            TurretTrophyTargetSupport.Register(otheref38.Prefab);
            // Same three projectile names as for the Imperial turret.
            TurretProjectileDamageImmunitySupport.Register(
                otheref38.Prefab,
                "STA_GreatEnergyBateryBlu_projectile",
                "STA_GreatEnergyBateryGreen_projectile",
                "STA_GreatEnergyBateryRed_projectile");

            // Cargo container prefab; "Decoraciones", with no support class attached.
            BuildPiece otheref39 = new BuildPiece("spacialdecoration", "STA_Container1", "assets");
            otheref39.Name.English("Imperial Cargo Container");
            otheref39.Name.Spanish("Contenedor de carga imperial");
            otheref39.Description.English("A secure cargo container used by the Empire to store valuable resources and classified materials.");
            otheref39.Description.Spanish("Un contenedor de carga seguro utilizado por el Imperio para guardar recursos valiosos y materiales clasificados.");
            otheref39.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref39.Category.Set("Decoraciones");
            otheref39.Crafting.Set("ForjaEstelar");
            otheref39.Tool.Add("Starwarshammer");
            otheref39.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Shield antenna prefab; one of the two pieces using BuildPieceCategory.Misc.
            BuildPiece otheref40 = new BuildPiece("spacialdecoration", "STA_Piece_Antenashield", "assets");
            otheref40.Name.English("Energy Shield Antenna");
            otheref40.Name.Spanish("Antena de escudo de energía");
            otheref40.Description.English("A defensive antenna that projects a localized energy barrier, commonly used in remote Imperial outposts.");
            otheref40.Description.Spanish("Una antena defensiva que proyecta una barrera de energía localizada, habitual en puestos imperiales remotos.");
            otheref40.RequiredItems.Add("CreditobancarioBronce", 1, true);
            // Same enum category as the trap above.
            otheref40.Category.Set(BuildPieceCategory.Misc);
            otheref40.Crafting.Set("ForjaEstelar");
            otheref40.Tool.Add("Starwarshammer");
            otheref40.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            // Registers the antenna with 30f and six projectile names: the three great-battery
            // projectiles listed for the turrets plus three BoltStarwars projectiles.
            AntennaShieldSupport.Register(
                otheref40.Prefab,
                30f,
                "STA_GreatEnergyBateryBlu_projectile",
                "STA_GreatEnergyBateryGreen_projectile",
                "STA_GreatEnergyBateryRed_projectile",
                "BoltStarwars_projectile",
                "BoltStarwars_projectile1",
                "BoltStarwars_projectile2");

            // Beskar strongbox prefab; "Decoraciones", with no support class attached.
            BuildPiece otheref41 = new BuildPiece("spacialdecoration", "STA_BeskarContainer", "assets");
            otheref41.Name.English("Armored Beskar Strongbox");
            otheref41.Name.Spanish("Caja fuerte blindada de beskar");
            otheref41.Description.English("A heavy-duty reinforced container designed to securely store valuable Beskar ingots and other high-tier resources. Resistant to most conventional damage.");
            otheref41.Description.Spanish("Un contenedor pesado y reforzado diseñado para almacenar de forma segura lingotes de beskar y otros recursos de gran valor. Resiste la mayoría de los daños convencionales.");
            otheref41.RequiredItems.Add("CreditobancarioBronce", 1, true);
            otheref41.Category.Set("Decoraciones");
            otheref41.Crafting.Set("ForjaEstelar");
            otheref41.Tool.Add("Starwarshammer");
            otheref41.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Chair prefab; last spacialdecoration piece before the desert set.
            BuildPiece mp42 = new BuildPiece("spacialdecoration", "STA_Piece_Chair01", "assets");
            mp42.Name.English("Galactic Metal Chair");
            mp42.Name.Spanish("Silla metálica galáctica");
            mp42.Description.English("A reinforced metal chair commonly found in Imperial outposts and starship command rooms.");
            mp42.Description.Spanish("Una silla metálica reforzada que suele encontrarse en puestos imperiales y salas de mando de naves estelares.");
            mp42.RequiredItems.Add("CreditobancarioBronce", 1, true);
            mp42.Category.Set("Decoraciones");
            mp42.Crafting.Set("ForjaEstelar");
            mp42.Tool.Add("Starwarshammer");
            mp42.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            //Desierto Creativo
            BuildPiece deserto0 = new BuildPiece("deciertocreative", "d_barda1", "assets");   //barda 1
            // The d_barda1 piece built just above starts the deciertocreative desert set. Each of
            // its pieces up to d_pieza_5_9 goes into "Desierto", passes true as the recover flag
            // and sets NoConfig true.
            deserto0.Name.English("Sandstone Perimeter Wall");
            deserto0.Name.Spanish("Muro perimetral de arenisca");
            deserto0.Description.English("A sturdy sandstone wall built to protect desert settlements from raiders and harsh winds.");
            deserto0.Description.Spanish("Un sólido muro de arenisca construido para proteger los asentamientos del desierto contra saqueadores y fuertes vientos.");
            deserto0.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto0.Category.Set("Desierto");
            deserto0.Crafting.Set("ForjaEstelar");
            deserto0.Tool.Add("Starwarshammer");
            // NoConfig true for the desert set, unlike the two desert gates near the end of Awake,
            // which keep NoConfig false.
            deserto0.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Second wall, prefab d_barda2; same desert setup.
            BuildPiece deserto1 = new BuildPiece("deciertocreative", "d_barda2", "assets");   //barda 2
            deserto1.Name.English("Reinforced Desert Wall");
            deserto1.Name.Spanish("Muro desértico reforzado");
            deserto1.Description.English("A reinforced settlement wall assembled from weathered stone and salvaged structural supports.");
            deserto1.Description.Spanish("Un muro reforzado construido con piedra desgastada y soportes estructurales recuperados.");
            deserto1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto1.Category.Set("Desierto");
            deserto1.Crafting.Set("ForjaEstelar");
            deserto1.Tool.Add("Starwarshammer");
            deserto1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Third wall, prefab d_barda3; same setup.
            BuildPiece deserto2 = new BuildPiece("deciertocreative", "d_barda3", "assets");   //barda 3
            deserto2.Name.English("Dune Settlement Wall");
            deserto2.Name.Spanish("Muro de asentamiento entre dunas");
            deserto2.Description.English("A broad defensive wall shaped for settlements surrounded by shifting dunes.");
            deserto2.Description.Spanish("Un amplio muro defensivo diseñado para asentamientos rodeados por dunas cambiantes.");
            deserto2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto2.Category.Set("Desierto");
            deserto2.Crafting.Set("ForjaEstelar");
            deserto2.Tool.Add("Starwarshammer");
            deserto2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Fourth wall, prefab d_barda4; last of the wall prefabs.
            BuildPiece deserto3 = new BuildPiece("deciertocreative", "d_barda4", "assets");   //barda 4
            deserto3.Name.English("Ornamental Desert Wall");
            deserto3.Name.Spanish("Muro desértico ornamental");
            deserto3.Description.English("A decorated sandstone barrier used around wealthy homes, bazaars, and desert courtyards.");
            deserto3.Description.Spanish("Una barrera decorada de arenisca utilizada alrededor de hogares adinerados, bazares y patios desérticos.");
            deserto3.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto3.Category.Set("Desierto");
            deserto3.Crafting.Set("ForjaEstelar");
            deserto3.Tool.Add("Starwarshammer");
            deserto3.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // First decoration prefab d_decoracion_1; same desert setup as the walls.
            BuildPiece deserto4 = new BuildPiece("deciertocreative", "d_decoracion_1", "assets");    //decoracion 1
            deserto4.Name.English("Desert Market Awning");
            deserto4.Name.Spanish("Toldo de mercado desértico");
            deserto4.Description.English("A simple shaded awning that offers relief from the relentless desert sun.");
            deserto4.Description.Spanish("Un toldo sencillo que proporciona sombra y alivio bajo el implacable sol del desierto.");
            deserto4.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto4.Category.Set("Desierto");
            deserto4.Crafting.Set("ForjaEstelar");
            deserto4.Tool.Add("Starwarshammer");
            deserto4.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Decoration prefab d_decoracion_2; same setup.
            BuildPiece deserto5 = new BuildPiece("deciertocreative", "d_decoracion_2", "assets");    //decoracion 2
            deserto5.Name.English("Clay Storage Collection");
            deserto5.Name.Spanish("Colección de recipientes de arcilla");
            deserto5.Description.English("A collection of clay containers used to preserve water, grain, and valuable supplies.");
            deserto5.Description.Spanish("Una colección de recipientes de arcilla utilizada para conservar agua, grano y suministros valiosos.");
            deserto5.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto5.Category.Set("Desierto");
            deserto5.Crafting.Set("ForjaEstelar");
            deserto5.Tool.Add("Starwarshammer");
            deserto5.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Decoration prefab d_decoracion_3; same setup.
            BuildPiece deserto6 = new BuildPiece("deciertocreative", "d_decoracion_3", "assets");    //decoracion 3
            deserto6.Name.English("Nomad Supply Stack");
            deserto6.Name.Spanish("Montón de suministros nómadas");
            deserto6.Description.English("A rugged stack of travel supplies prepared for long journeys across the wasteland.");
            deserto6.Description.Spanish("Un resistente montón de suministros preparado para largas travesías por las tierras baldías.");
            deserto6.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto6.Category.Set("Desierto");
            deserto6.Crafting.Set("ForjaEstelar");
            deserto6.Tool.Add("Starwarshammer");
            deserto6.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Decoration prefab d_decoracion_4; same setup.
            BuildPiece deserto7 = new BuildPiece("deciertocreative", "d_decoracion_4", "assets");    //decoracion 4
            deserto7.Name.English("Weathered Desert Bench");
            deserto7.Name.Spanish("Banco desértico desgastado");
            deserto7.Description.English("A worn bench commonly found outside desert homes, workshops, and cantinas.");
            deserto7.Description.Spanish("Un banco desgastado que suele encontrarse frente a hogares, talleres y cantinas del desierto.");
            deserto7.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto7.Category.Set("Desierto");
            deserto7.Crafting.Set("ForjaEstelar");
            deserto7.Tool.Add("Starwarshammer");
            deserto7.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Decoration prefab d_decoracion_5; same setup.
            BuildPiece deserto8 = new BuildPiece("deciertocreative", "d_decoracion_5", "assets");    //decoracion 5
            deserto8.Name.English("Desert Lantern Fixture");
            deserto8.Name.Spanish("Farol desértico");
            deserto8.Description.English("A practical lantern fixture that illuminates narrow alleys and sandy courtyards.");
            deserto8.Description.Spanish("Un farol práctico que ilumina callejones estrechos y patios cubiertos de arena.");
            deserto8.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto8.Category.Set("Desierto");
            deserto8.Crafting.Set("ForjaEstelar");
            deserto8.Tool.Add("Starwarshammer");
            deserto8.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Decoration prefab d_decoracion_6; same setup.
            BuildPiece deserto9 = new BuildPiece("deciertocreative", "d_decoracion_6", "assets");    //decoracion 6
            deserto9.Name.English("Moisture Gathering Apparatus");
            deserto9.Name.Spanish("Recolector de humedad");
            deserto9.Description.English("A compact apparatus designed to gather and preserve traces of moisture from dry air.");
            deserto9.Description.Spanish("Un aparato compacto diseñado para recolectar y conservar pequeñas cantidades de humedad del aire seco.");
            deserto9.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto9.Category.Set("Desierto");
            deserto9.Crafting.Set("ForjaEstelar");
            deserto9.Tool.Add("Starwarshammer");
            deserto9.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Decoration prefab d_decoracion_7; same setup.
            BuildPiece deserto10 = new BuildPiece("deciertocreative", "d_decoracion_7", "assets");    //decoracion 7
            deserto10.Name.English("Dune Clan Banner");
            deserto10.Name.Spanish("Estandarte del clan de las dunas");
            deserto10.Description.English("A weather-beaten banner used to mark territory and guide travelers toward a settlement.");
            deserto10.Description.Spanish("Un estandarte castigado por el clima, utilizado para marcar territorio y guiar a los viajeros hacia el asentamiento.");
            deserto10.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto10.Category.Set("Desierto");
            deserto10.Crafting.Set("ForjaEstelar");
            deserto10.Tool.Add("Starwarshammer");
            deserto10.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Decoration prefab d_decoracion_8; same setup.
            BuildPiece deserto11 = new BuildPiece("deciertocreative", "d_decoracion_8", "assets");    //decoracion 8
            deserto11.Name.English("Salvage Work Station");
            deserto11.Name.Spanish("Estación de trabajo de salvamento");
            deserto11.Description.English("A makeshift work station covered with tools and scavenged mechanical components.");
            deserto11.Description.Spanish("Una estación de trabajo improvisada, cubierta de herramientas y componentes mecánicos recuperados.");
            deserto11.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto11.Category.Set("Desierto");
            deserto11.Crafting.Set("ForjaEstelar");
            deserto11.Tool.Add("Starwarshammer");
            deserto11.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Decoration prefab d_decoracion_9; same setup.
            BuildPiece deserto12 = new BuildPiece("deciertocreative", "d_decoracion_9", "assets");    //decoracion 9
            deserto12.Name.English("Desert Bazaar Stall");
            deserto12.Name.Spanish("Puesto de bazar desértico");
            deserto12.Description.English("A shaded bazaar stall suited for merchants, traders, and wandering scavengers.");
            deserto12.Description.Spanish("Un puesto sombreado de bazar apropiado para mercaderes, comerciantes y chatarreros errantes.");
            deserto12.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto12.Category.Set("Desierto");
            deserto12.Crafting.Set("ForjaEstelar");
            deserto12.Tool.Add("Starwarshammer");
            deserto12.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Decoration prefab d_decoracion_11, registered straight after d_decoracion_9; the
            // prefab name must match the bundle exactly, whatever the numbering.
            BuildPiece deserto13 = new BuildPiece("deciertocreative", "d_decoracion_11", "assets");    //decoracion 11
            deserto13.Name.English("Sand-Worn Machinery");
            deserto13.Name.Spanish("Maquinaria erosionada por la arena");
            deserto13.Description.English("An old piece of machinery slowly being reclaimed by dust and desert winds.");
            deserto13.Description.Spanish("Una antigua máquina que lentamente está siendo reclamada por el polvo y los vientos del desierto.");
            deserto13.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto13.Category.Set("Desierto");
            deserto13.Crafting.Set("ForjaEstelar");
            deserto13.Tool.Add("Starwarshammer");
            deserto13.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // First building prefab d_edificio_1; same desert setup.
            BuildPiece deserto14 = new BuildPiece("deciertocreative", "d_edificio_1", "assets");    //edificio 1
            deserto14.Name.English("Desert Homestead");
            deserto14.Name.Spanish("Hogar del desierto");
            deserto14.Description.English("A compact sandstone home built to withstand scorching days and cold desert nights.");
            deserto14.Description.Spanish("Una casa compacta de arenisca construida para soportar días abrasadores y frías noches del desierto.");
            deserto14.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto14.Category.Set("Desierto");
            deserto14.Crafting.Set("ForjaEstelar");
            deserto14.Tool.Add("Starwarshammer");
            deserto14.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Building prefab d_edificio_2; same setup.
            BuildPiece deserto15 = new BuildPiece("deciertocreative", "d_edificio_2", "assets");    //edificio 2
            deserto15.Name.English("Bazaar Merchant House");
            deserto15.Name.Spanish("Casa mercantil del bazar");
            deserto15.Description.English("A traditional desert dwelling with enough room for a merchant and their stored wares.");
            deserto15.Description.Spanish("Una vivienda tradicional del desierto con espacio suficiente para un mercader y sus mercancías.");
            deserto15.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto15.Category.Set("Desierto");
            deserto15.Crafting.Set("ForjaEstelar");
            deserto15.Tool.Add("Starwarshammer");
            deserto15.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };

            // Building prefab d_edificio_3; same setup.
            BuildPiece deserto16 = new BuildPiece("deciertocreative", "d_edificio_3", "assets");    //edificio 3
            deserto16.Name.English("Moisture Farmer Dwelling");
            deserto16.Name.Spanish("Vivienda de granjero de humedad");
            deserto16.Description.English("A practical home designed for settlers who survive by collecting moisture from the air.");
            deserto16.Description.Spanish("Una vivienda práctica para colonos que sobreviven recolectando humedad del aire.");
            deserto16.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto16.Category.Set("Desierto");
            deserto16.Crafting.Set("ForjaEstelar");
            deserto16.Tool.Add("Starwarshammer");
            deserto16.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Building prefab d_edificio_4; same setup.
            BuildPiece deserto17 = new BuildPiece("deciertocreative", "d_edificio_4", "assets");    //edificio 4
            deserto17.Name.English("Desert Workshop");
            deserto17.Name.Spanish("Taller del desierto");
            deserto17.Description.English("A sheltered workshop where salvaged technology and settlement equipment can be repaired.");
            deserto17.Description.Spanish("Un taller protegido donde se reparan tecnología recuperada y equipos del asentamiento.");
            deserto17.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto17.Category.Set("Desierto");
            deserto17.Crafting.Set("ForjaEstelar");
            deserto17.Tool.Add("Starwarshammer");
            deserto17.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Building prefab d_edificio_5; same setup.
            BuildPiece deserto18 = new BuildPiece("deciertocreative", "d_edificio_5", "assets");    //edificio 5
            deserto18.Name.English("Outer Rim Cantina Annex");
            deserto18.Name.Spanish("Anexo de cantina del Borde Exterior");
            deserto18.Description.English("A rugged cantina building where travelers gather to trade stories, supplies, and rumors.");
            deserto18.Description.Spanish("Una resistente cantina donde los viajeros se reúnen para intercambiar historias, suministros y rumores.");
            deserto18.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto18.Category.Set("Desierto");
            deserto18.Crafting.Set("ForjaEstelar");
            deserto18.Tool.Add("Starwarshammer");
            deserto18.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Building prefab d_edificio_6; same setup.
            BuildPiece deserto19 = new BuildPiece("deciertocreative", "d_edificio_6", "assets");    //edificio 6
            deserto19.Name.English("Dune Watch Post");
            deserto19.Name.Spanish("Puesto de vigilancia de las dunas");
            deserto19.Description.English("An elevated desert structure used to watch for raiders, beasts, and approaching sandstorms.");
            deserto19.Description.Spanish("Una estructura elevada utilizada para vigilar saqueadores, bestias y tormentas de arena que se aproximan.");
            deserto19.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto19.Category.Set("Desierto");
            deserto19.Crafting.Set("ForjaEstelar");
            deserto19.Tool.Add("Starwarshammer");
            deserto19.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Building prefab d_edificio_7; same setup.
            BuildPiece deserto20 = new BuildPiece("deciertocreative", "d_edificio_7", "assets");    //edificio 7
            deserto20.Name.English("Sandstone Storage House");
            deserto20.Name.Spanish("Almacén de arenisca");
            deserto20.Description.English("A thick-walled storage building that keeps supplies protected from heat and blowing sand.");
            deserto20.Description.Spanish("Un almacén de muros gruesos que protege los suministros del calor y de la arena transportada por el viento.");
            deserto20.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto20.Category.Set("Desierto");
            deserto20.Crafting.Set("ForjaEstelar");
            deserto20.Tool.Add("Starwarshammer");
            deserto20.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
           
            // Building prefab d_edificio_8; same setup.
            BuildPiece deserto21 = new BuildPiece("deciertocreative", "d_edificio_8", "assets");    //edificio 8
            deserto21.Name.English("Desert Trader Residence");
            deserto21.Name.Spanish("Residencia de comerciante del desierto");
            deserto21.Description.English("A spacious residence built for a successful trader in a remote desert settlement.");
            deserto21.Description.Spanish("Una residencia espaciosa construida para un comerciante próspero de un asentamiento remoto.");
            deserto21.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto21.Category.Set("Desierto");
            deserto21.Crafting.Set("ForjaEstelar");
            deserto21.Tool.Add("Starwarshammer");
            deserto21.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Building prefab d_edificio_9; same setup.
            BuildPiece deserto22 = new BuildPiece("deciertocreative", "d_edificio_9", "assets");    //edificio 9
            deserto22.Name.English("Settlement Barracks");
            deserto22.Name.Spanish("Cuartel del asentamiento");
            deserto22.Description.English("A fortified desert building prepared to house guards and protect the local population.");
            deserto22.Description.Spanish("Un edificio fortificado preparado para alojar guardias y proteger a la población local.");
            deserto22.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto22.Category.Set("Desierto");
            deserto22.Crafting.Set("ForjaEstelar");
            deserto22.Tool.Add("Starwarshammer");
            deserto22.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Building prefab d_edificio_10; same setup.
            BuildPiece deserto23 = new BuildPiece("deciertocreative", "d_edificio_10", "assets");    //edificio 10
            deserto23.Name.English("Desert Settlement Gateway");
            deserto23.Name.Spanish("Puerta del asentamiento desértico");
            deserto23.Description.English("A prominent gateway marking the entrance to a remote settlement among the dunes.");
            deserto23.Description.Spanish("Una puerta prominente que marca la entrada a un asentamiento remoto entre las dunas.");
            deserto23.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto23.Category.Set("Desierto");
            deserto23.Crafting.Set("ForjaEstelar");
            deserto23.Tool.Add("Starwarshammer");
            deserto23.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Building prefab d_edificio_11; last of the building prefabs.
            BuildPiece deserto24 = new BuildPiece("deciertocreative", "d_edificio_11", "assets");    //edificio 11
            deserto24.Name.English("Dune Council Hall");
            deserto24.Name.Spanish("Salón del consejo de las dunas");
            deserto24.Description.English("A large communal building where clan leaders, merchants, and settlers gather to make decisions.");
            deserto24.Description.Spanish("Un gran edificio comunal donde líderes de clan, mercaderes y colonos se reúnen para tomar decisiones.");
            deserto24.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto24.Category.Set("Desierto");
            deserto24.Crafting.Set("ForjaEstelar");
            deserto24.Tool.Add("Starwarshammer");
            deserto24.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // First facade prefab d_falso_1; same desert setup.
            BuildPiece deserto25 = new BuildPiece("deciertocreative", "d_falso_1", "assets");    //falso 1
            deserto25.Name.English("Distant Desert Facade");
            deserto25.Name.Spanish("Fachada desértica distante");
            deserto25.Description.English("A lightweight decorative facade used to create the appearance of a larger desert settlement.");
            deserto25.Description.Spanish("Una fachada decorativa ligera utilizada para dar la impresión de que el asentamiento desértico es más grande.");
            deserto25.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto25.Category.Set("Desierto");
            deserto25.Crafting.Set("ForjaEstelar");
            deserto25.Tool.Add("Starwarshammer");
            deserto25.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Facade prefab d_falso_2; same setup.
            BuildPiece deserto26 = new BuildPiece("deciertocreative", "d_falso_2", "assets");    //falso 2
            deserto26.Name.English("Ruined Settlement Facade");
            deserto26.Name.Spanish("Fachada de asentamiento en ruinas");
            deserto26.Description.English("A weathered decorative structure representing the remains of an abandoned desert dwelling.");
            deserto26.Description.Spanish("Una estructura decorativa desgastada que representa los restos de una vivienda abandonada del desierto.");
            deserto26.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto26.Category.Set("Desierto");
            deserto26.Crafting.Set("ForjaEstelar");
            deserto26.Tool.Add("Starwarshammer");
            deserto26.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Facade prefab d_falso_3; last facade.
            BuildPiece deserto27 = new BuildPiece("deciertocreative", "d_falso_3", "assets");    //falso 3
            deserto27.Name.English("Sandstone Background Structure");
            deserto27.Name.Spanish("Estructura de fondo de arenisca");
            deserto27.Description.English("A decorative background building that adds depth to towns, bazaars, and desert outposts.");
            deserto27.Description.Spanish("Un edificio decorativo de fondo que aporta profundidad a pueblos, bazares y puestos desérticos.");
            deserto27.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto27.Category.Set("Desierto");
            deserto27.Crafting.Set("ForjaEstelar");
            deserto27.Tool.Add("Starwarshammer");
            deserto27.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // First modular part, prefab d_pieza_1_1. The d_pieza names use group and index
            // numbers (1_1 to 1_5, 2_1 to 2_5, 3_1, 5_3 to 5_9).
            BuildPiece deserto28 = new BuildPiece("deciertocreative", "d_pieza_1_1", "assets");    //pieza 1
            deserto28.Name.English("Sandstone Foundation");
            deserto28.Name.Spanish("Cimiento de arenisca");
            deserto28.Description.English("A heavy sandstone foundation for constructing durable buildings in unstable desert terrain.");
            deserto28.Description.Spanish("Un pesado cimiento de arenisca para construir edificios resistentes sobre terreno desértico inestable.");
            deserto28.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto28.Category.Set("Desierto");
            deserto28.Crafting.Set("ForjaEstelar");
            deserto28.Tool.Add("Starwarshammer");
            deserto28.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_1_2; same setup.
            BuildPiece deserto29 = new BuildPiece("deciertocreative", "d_pieza_1_2", "assets");    //pieza 2
            deserto29.Name.English("Sandstone Wall Section");
            deserto29.Name.Spanish("Sección de muro de arenisca");
            deserto29.Description.English("A full sandstone wall section suited for homes, workshops, and defensive structures.");
            deserto29.Description.Spanish("Una sección completa de muro de arenisca adecuada para hogares, talleres y estructuras defensivas.");
            deserto29.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto29.Category.Set("Desierto");
            deserto29.Crafting.Set("ForjaEstelar");
            deserto29.Tool.Add("Starwarshammer");
            deserto29.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
           
            // Part d_pieza_1_3; same setup.
            BuildPiece deserto30 = new BuildPiece("deciertocreative", "d_pieza_1_3", "assets");    //pieza 3
            deserto30.Name.English("Sandstone Doorway");
            deserto30.Name.Spanish("Umbral de arenisca");
            deserto30.Description.English("A framed sandstone doorway designed for modular desert buildings.");
            deserto30.Description.Spanish("Un umbral de arenisca diseñado para edificios modulares del desierto.");
            deserto30.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto30.Category.Set("Desierto");
            deserto30.Crafting.Set("ForjaEstelar");
            deserto30.Tool.Add("Starwarshammer");
            deserto30.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
           
            // Part d_pieza_1_4; same setup.
            BuildPiece deserto31 = new BuildPiece("deciertocreative", "d_pieza_1_4", "assets");    //pieza 4
            deserto31.Name.English("Sandstone Corner");
            deserto31.Name.Spanish("Esquina de arenisca");
            deserto31.Description.English("A reinforced corner section used to join sandstone walls cleanly.");
            deserto31.Description.Spanish("Una sección de esquina reforzada para unir muros de arenisca de forma limpia.");
            deserto31.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto31.Category.Set("Desierto");
            deserto31.Crafting.Set("ForjaEstelar");
            deserto31.Tool.Add("Starwarshammer");
            deserto31.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_1_5; last of group 1.
            BuildPiece deserto32 = new BuildPiece("deciertocreative", "d_pieza_1_5", "assets");    //pieza 5
            deserto32.Name.English("Sandstone Roof Section");
            deserto32.Name.Spanish("Sección de techo de arenisca");
            deserto32.Description.English("A thick roof section that shelters desert interiors from sun, wind, and sand.");
            deserto32.Description.Spanish("Una gruesa sección de techo que protege el interior del sol, el viento y la arena.");
            deserto32.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto32.Category.Set("Desierto");
            deserto32.Crafting.Set("ForjaEstelar");
            deserto32.Tool.Add("Starwarshammer");
            deserto32.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_2_1; first of group 2.
            BuildPiece deserto33 = new BuildPiece("deciertocreative", "d_pieza_2_1", "assets");    //pieza 6
            deserto33.Name.English("Adobe Floor Section");
            deserto33.Name.Spanish("Sección de suelo de adobe");
            deserto33.Description.English("A flat adobe floor section for homes, markets, and settlement interiors.");
            deserto33.Description.Spanish("Una sección plana de suelo de adobe para hogares, mercados e interiores del asentamiento.");
            deserto33.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto33.Category.Set("Desierto");
            deserto33.Crafting.Set("ForjaEstelar");
            deserto33.Tool.Add("Starwarshammer");
            deserto33.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_2_2; same setup.
            BuildPiece deserto34 = new BuildPiece("deciertocreative", "d_pieza_2_2", "assets");    //pieza 7
            deserto34.Name.English("Adobe Wall Section");
            deserto34.Name.Spanish("Sección de muro de adobe");
            deserto34.Description.English("A simple adobe wall made from local sand, clay, and binding material.");
            deserto34.Description.Spanish("Un muro sencillo de adobe fabricado con arena, arcilla y material aglutinante local.");
            deserto34.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto34.Category.Set("Desierto");
            deserto34.Crafting.Set("ForjaEstelar");
            deserto34.Tool.Add("Starwarshammer");
            deserto34.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_2_3; same setup.
            BuildPiece deserto35 = new BuildPiece("deciertocreative", "d_pieza_2_3", "assets");    //pieza 8
            deserto35.Name.English("Adobe Window Wall");
            deserto35.Name.Spanish("Muro de adobe con ventana");
            deserto35.Description.English("An adobe wall section with an opening for light and ventilation.");
            deserto35.Description.Spanish("Una sección de muro de adobe con una abertura para permitir la entrada de luz y ventilación.");
            deserto35.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto35.Category.Set("Desierto");
            deserto35.Crafting.Set("ForjaEstelar");
            deserto35.Tool.Add("Starwarshammer");
            deserto35.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_2_4; same setup.
            BuildPiece deserto36 = new BuildPiece("deciertocreative", "d_pieza_2_4", "assets");    //pieza 9
            deserto36.Name.English("Adobe Door Frame");
            deserto36.Name.Spanish("Marco de puerta de adobe");
            deserto36.Description.English("A sturdy adobe entrance frame for compact desert dwellings.");
            deserto36.Description.Spanish("Un resistente marco de entrada de adobe para viviendas compactas del desierto.");
            deserto36.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto36.Category.Set("Desierto");
            deserto36.Crafting.Set("ForjaEstelar");
            deserto36.Tool.Add("Starwarshammer");
            deserto36.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_2_5; last of group 2.
            BuildPiece deserto37 = new BuildPiece("deciertocreative", "d_pieza_2_5", "assets");    //pieza 10
            deserto37.Name.English("Adobe Roof Section");
            deserto37.Name.Spanish("Sección de techo de adobe");
            deserto37.Description.English("A broad adobe roof section designed to keep interiors shaded and cool.");
            deserto37.Description.Spanish("Una amplia sección de techo de adobe diseñada para mantener los interiores frescos y a la sombra.");
            deserto37.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto37.Category.Set("Desierto");
            deserto37.Crafting.Set("ForjaEstelar");
            deserto37.Tool.Add("Starwarshammer");
            deserto37.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_3_1, the only group 3 prefab registered here.
            BuildPiece deserto38 = new BuildPiece("deciertocreative", "d_pieza_3_1", "assets");    //pieza 11
            deserto38.Name.English("Desert Stone Archway");
            deserto38.Name.Spanish("Arco de piedra del desierto");
            deserto38.Description.English("A freestanding stone archway suited for courtyards, bazaars, and settlement entrances.");
            deserto38.Description.Spanish("Un arco de piedra independiente, adecuado para patios, bazares y entradas de asentamientos.");
            deserto38.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto38.Category.Set("Desierto");
            deserto38.Crafting.Set("ForjaEstelar");
            deserto38.Tool.Add("Starwarshammer");
            deserto38.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
           
            // Part d_pieza_5_3; group 5 begins at index 3 in this file.
            BuildPiece deserto39 = new BuildPiece("deciertocreative", "d_pieza_5_3", "assets");    //pieza 3
            deserto39.Name.English("Dune Floor Platform");
            deserto39.Name.Spanish("Plataforma de suelo de las dunas");
            deserto39.Description.English("A raised platform that provides a stable building surface above loose desert sand.");
            deserto39.Description.Spanish("Una plataforma elevada que proporciona una superficie estable para construir sobre arena suelta.");
            deserto39.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto39.Category.Set("Desierto");
            deserto39.Crafting.Set("ForjaEstelar");
            deserto39.Tool.Add("Starwarshammer");
            deserto39.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_5_4; same setup.
            BuildPiece deserto40 = new BuildPiece("deciertocreative", "d_pieza_5_4", "assets");    //pieza 4
            deserto40.Name.English("Dune Wall Panel");
            deserto40.Name.Spanish("Panel de muro de las dunas");
            deserto40.Description.English("A modular wall panel assembled from sandstone and salvaged settlement materials.");
            deserto40.Description.Spanish("Un panel modular de muro construido con arenisca y materiales recuperados del asentamiento.");
            deserto40.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto40.Category.Set("Desierto");
            deserto40.Crafting.Set("ForjaEstelar");
            deserto40.Tool.Add("Starwarshammer");
            deserto40.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_5_5; same setup.
            BuildPiece deserto41 = new BuildPiece("deciertocreative", "d_pieza_5_5", "assets");    //pieza 5
            deserto41.Name.English("Dune Half Wall");
            deserto41.Name.Spanish("Muro bajo de las dunas");
            deserto41.Description.English("A low desert wall suitable for balconies, courtyards, and defensive firing positions.");
            deserto41.Description.Spanish("Un muro bajo del desierto, apropiado para balcones, patios y posiciones defensivas de tiro.");
            deserto41.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto41.Category.Set("Desierto");
            deserto41.Crafting.Set("ForjaEstelar");
            deserto41.Tool.Add("Starwarshammer");
            deserto41.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_5_6; same setup.
            BuildPiece deserto42 = new BuildPiece("deciertocreative", "d_pieza_5_6", "assets");    //pieza 6
            deserto42.Name.English("Dune Corner Panel");
            deserto42.Name.Spanish("Panel de esquina de las dunas");
            deserto42.Description.English("A matching corner panel for modular desert structures.");
            deserto42.Description.Spanish("Un panel de esquina a juego para estructuras modulares del desierto.");
            deserto42.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto42.Category.Set("Desierto");
            deserto42.Crafting.Set("ForjaEstelar");
            deserto42.Tool.Add("Starwarshammer");
            deserto42.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_5_7; same setup.
            BuildPiece deserto43 = new BuildPiece("deciertocreative", "d_pieza_5_7", "assets");    //pieza 7
            deserto43.Name.English("Dune Roof Panel");
            deserto43.Name.Spanish("Panel de techo de las dunas");
            deserto43.Description.English("A modular roof panel made to shield structures from severe desert weather.");
            deserto43.Description.Spanish("Un panel modular de techo diseñado para proteger las estructuras del clima extremo del desierto.");
            deserto43.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto43.Category.Set("Desierto");
            deserto43.Crafting.Set("ForjaEstelar");
            deserto43.Tool.Add("Starwarshammer");
            deserto43.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_5_8; same setup.
            BuildPiece deserto44 = new BuildPiece("deciertocreative", "d_pieza_5_8", "assets");    //pieza 8
            deserto44.Name.English("Desert Support Pillar");
            deserto44.Name.Spanish("Pilar de soporte del desierto");
            deserto44.Description.English("A strong support pillar for roofs, awnings, gates, and elevated platforms.");
            deserto44.Description.Spanish("Un sólido pilar de soporte para techos, toldos, puertas y plataformas elevadas.");
            deserto44.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto44.Category.Set("Desierto");
            deserto44.Crafting.Set("ForjaEstelar");
            deserto44.Tool.Add("Starwarshammer");
            deserto44.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // Part d_pieza_5_9; last piece of the NoConfig-true desert set.
            BuildPiece deserto45 = new BuildPiece("deciertocreative", "d_pieza_5_9", "assets");    //pieza 9
            deserto45.Name.English("Desert Structural Beam");
            deserto45.Name.Spanish("Viga estructural del desierto");
            deserto45.Description.English("A long structural beam used to reinforce large desert buildings and market shelters.");
            deserto45.Description.Spanish("Una larga viga estructural utilizada para reforzar grandes edificios y refugios de mercado del desierto.");
            deserto45.RequiredItems.Add("CreditobancarioBronce", 1, true);
            deserto45.Category.Set("Desierto");
            deserto45.Crafting.Set("ForjaEstelar");
            deserto45.Tool.Add("Starwarshammer");
            deserto45.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = true };
            
            // First piece of the creativespacial bundle, all placed in "Imperio" with NoConfig
            // false. This projector is one of the three pieces in the file marked AdminOnly.
            BuildPiece agu1 = new BuildPiece("creativespacial", "agujeroispacial1", "assets");   //proyector tipo Exodus Gate
            agu1.Name.English("Imperial Wormhole Projector");
            agu1.Name.Spanish("Proyector imperial de agujero de gusano");
            agu1.Description.English("An experimental Imperial installation capable of projecting a stable spatial passage between distant strategic locations.");
            agu1.Description.Spanish("Una instalación imperial experimental capaz de proyectar un paso espacial estable entre ubicaciones estratégicas distantes.");
            agu1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            // "Imperio" is another named category; nearly all creativespacial pieces below use it.
            agu1.Category.Set("Imperio");
            agu1.Crafting.Set("ForjaEstelar");
            agu1.Tool.Add("Starwarshammer");
            // AdminOnly true restricts building this piece to admins; the other two AdminOnly
            // pieces are the transport craft prefabs NaveTP and NaveTP1.
            agu1.SpecialProperties = new SpecialProperties { AdminOnly = true, NoConfig = false };

            // First of eleven N_PIEZA_5 prefabs (N_PIEZA_5_1 to N_PIEZA_5_11); all share one
            // description and differ only in prefab and name.
            BuildPiece whiteN1 = new BuildPiece("creativespacial", "N_PIEZA_5_1", "assets");   //Piezas imperiales blancas tipo suelo
            whiteN1.Name.English("Imperial Floor Assembly");
            whiteN1.Name.Spanish("Conjunto de suelo imperial");
            whiteN1.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN1.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN1.Category.Set("Imperio");
            whiteN1.Crafting.Set("ForjaEstelar");
            whiteN1.Tool.Add("Starwarshammer");
            whiteN1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_2; same description and setup as N_PIEZA_5_1.
            BuildPiece whiteN2 = new BuildPiece("creativespacial", "N_PIEZA_5_2", "assets");   //Piezas imperiales blancas tipo wall
            whiteN2.Name.English("Imperial Wall Assembly");
            whiteN2.Name.Spanish("Conjunto de muro imperial");
            whiteN2.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN2.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN2.Category.Set("Imperio");
            whiteN2.Crafting.Set("ForjaEstelar");
            whiteN2.Tool.Add("Starwarshammer");
            whiteN2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_3; same setup.
            BuildPiece whiteN3 = new BuildPiece("creativespacial", "N_PIEZA_5_3", "assets");   //Piezas imperiales blancas tipo corners
            whiteN3.Name.English("Imperial Corner Assembly");
            whiteN3.Name.Spanish("Conjunto de esquina imperial");
            whiteN3.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN3.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN3.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN3.Category.Set("Imperio");
            whiteN3.Crafting.Set("ForjaEstelar");
            whiteN3.Tool.Add("Starwarshammer");
            whiteN3.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_4; same setup.
            BuildPiece whiteN4 = new BuildPiece("creativespacial", "N_PIEZA_5_4", "assets");   //Piezas imperiales blancas tipo roof
            whiteN4.Name.English("Imperial Ceiling Assembly");
            whiteN4.Name.Spanish("Conjunto de techo imperial");
            whiteN4.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN4.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN4.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN4.Category.Set("Imperio");
            whiteN4.Crafting.Set("ForjaEstelar");
            whiteN4.Tool.Add("Starwarshammer");
            whiteN4.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_5; same setup.
            BuildPiece whiteN5 = new BuildPiece("creativespacial", "N_PIEZA_5_5", "assets");   //Piezas imperiales blancas tipo Pilars
            whiteN5.Name.English("Imperial Support Frame");
            whiteN5.Name.Spanish("Armazón de soporte imperial");
            whiteN5.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN5.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN5.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN5.Category.Set("Imperio");
            whiteN5.Crafting.Set("ForjaEstelar");
            whiteN5.Tool.Add("Starwarshammer");
            whiteN5.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_6; same setup.
            BuildPiece whiteN6 = new BuildPiece("creativespacial", "N_PIEZA_5_6", "assets");   //Piezas imperiales blancas tipo Beams
            whiteN6.Name.English("Imperial Reinforced Panel");
            whiteN6.Name.Spanish("Panel imperial reforzado");
            whiteN6.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN6.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN6.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN6.Category.Set("Imperio");
            whiteN6.Crafting.Set("ForjaEstelar");
            whiteN6.Tool.Add("Starwarshammer");
            whiteN6.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_7; same setup.
            BuildPiece whiteN7 = new BuildPiece("creativespacial", "N_PIEZA_5_7", "assets");   //Piezas imperiales blancas tipo Doors
            whiteN7.Name.English("Imperial Service Passage");
            whiteN7.Name.Spanish("Pasaje de servicio imperial");
            whiteN7.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN7.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN7.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN7.Category.Set("Imperio");
            whiteN7.Crafting.Set("ForjaEstelar");
            whiteN7.Tool.Add("Starwarshammer");
            whiteN7.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // N_PIEZA_5_8; same setup.
            BuildPiece whiteN8 = new BuildPiece("creativespacial", "N_PIEZA_5_8", "assets");   //Piezas imperiales blancas tipo Paredes largas
            whiteN8.Name.English("Imperial Technical Bulkhead");
            whiteN8.Name.Spanish("Mamparo técnico imperial");
            whiteN8.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN8.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN8.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN8.Category.Set("Imperio");
            whiteN8.Crafting.Set("ForjaEstelar");
            whiteN8.Tool.Add("Starwarshammer");
            whiteN8.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_9; same setup.
            BuildPiece whiteN9 = new BuildPiece("creativespacial", "N_PIEZA_5_9", "assets");   //Piezas imperiales blancas cortas
            whiteN9.Name.English("Imperial Observation Section");
            whiteN9.Name.Spanish("Sección de observación imperial");
            whiteN9.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN9.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN9.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN9.Category.Set("Imperio");
            whiteN9.Crafting.Set("ForjaEstelar");
            whiteN9.Tool.Add("Starwarshammer");
            whiteN9.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_10; same setup.
            BuildPiece whiteN10 = new BuildPiece("creativespacial", "N_PIEZA_5_10", "assets");   //Piezas imperiales blancas medianas
            whiteN10.Name.English("Imperial Command Bulkhead");
            whiteN10.Name.Spanish("Mamparo de mando imperial");
            whiteN10.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN10.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN10.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN10.Category.Set("Imperio");
            whiteN10.Crafting.Set("ForjaEstelar");
            whiteN10.Tool.Add("Starwarshammer");
            whiteN10.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // N_PIEZA_5_11; last of the N_PIEZA_5 series.
            BuildPiece whiteN11 = new BuildPiece("creativespacial", "N_PIEZA_5_11", "assets");   //Piezas imperiales blancas un poco mas largas
            whiteN11.Name.English("Imperial Hangar Junction");
            whiteN11.Name.Spanish("Unión de hangar imperial");
            whiteN11.Description.English("A modular structural component used throughout Imperial bases, hangars, and military installations.");
            whiteN11.Description.Spanish("Un componente estructural modular utilizado en bases, hangares e instalaciones militares del Imperio.");
            whiteN11.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteN11.Category.Set("Imperio");
            whiteN11.Crafting.Set("ForjaEstelar");
            whiteN11.Tool.Add("Starwarshammer");
            whiteN11.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Transport craft prefab NaveTP; AdminOnly true, unlike the structural pieces around
            // it.
            BuildPiece whiteSpace1 = new BuildPiece("creativespacial", "NaveTP", "assets");   //nave de transporte y teletransporte
            whiteSpace1.Name.English("Imperial Transport Craft");
            whiteSpace1.Name.Spanish("Nave de transporte imperial");
            whiteSpace1.Description.English("A compact Imperial transport craft prepared for rapid deployment between fortified outposts.");
            whiteSpace1.Description.Spanish("Una nave compacta de transporte imperial preparada para despliegues rápidos entre puestos fortificados.");
            whiteSpace1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteSpace1.Category.Set("Imperio");
            whiteSpace1.Crafting.Set("ForjaEstelar");
            whiteSpace1.Tool.Add("Starwarshammer");
            // Admin-only, while NoConfig false still lets PieceManager make settings for it.
            whiteSpace1.SpecialProperties = new SpecialProperties { AdminOnly = true, NoConfig = false };

            // Second transport prefab NaveTP1, also AdminOnly true; the last of the three
            // admin-only pieces.
            BuildPiece whiteSpace2 = new BuildPiece("creativespacial", "NaveTP1", "assets");   //nave de transporte y teletransporte
            whiteSpace2.Name.English("Imperial Transport Craft Variant");
            whiteSpace2.Name.Spanish("Variante de nave de transporte imperial");
            whiteSpace2.Description.English("An alternate Imperial transport craft configured for personnel and logistical operations.");
            whiteSpace2.Description.Spanish("Una variante de nave de transporte imperial configurada para operaciones de personal y logística.");
            whiteSpace2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            whiteSpace2.Category.Set("Imperio");
            whiteSpace2.Crafting.Set("ForjaEstelar");
            whiteSpace2.Tool.Add("Starwarshammer");
            whiteSpace2.SpecialProperties = new SpecialProperties { AdminOnly = true, NoConfig = false };

            // First of four chamber prefabs S_CUBE1 to S_CUBE4, shown as Modular Chamber 01 to 04.
            BuildPiece cubespacial0 = new BuildPiece("creativespacial", "S_CUBE1", "assets");   //modulos internos extra
            cubespacial0.Name.English("Imperial Modular Chamber 01");
            cubespacial0.Name.Spanish("Cámara modular imperial 01");
            cubespacial0.Description.English("A prefabricated Imperial chamber designed to expand bases and interior complexes quickly.");
            cubespacial0.Description.Spanish("Una cámara imperial prefabricada diseñada para ampliar rápidamente bases y complejos interiores.");
            cubespacial0.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial0.Category.Set("Imperio");
            cubespacial0.Crafting.Set("ForjaEstelar");
            cubespacial0.Tool.Add("Starwarshammer");
            cubespacial0.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE2; the variable is cubespacial2 while the first chamber is cubespacial0, so
            // variable suffixes do not track prefab numbers here.
            BuildPiece cubespacial2 = new BuildPiece("creativespacial", "S_CUBE2", "assets");   //modulos internos extra
            cubespacial2.Name.English("Imperial Modular Chamber 02");
            cubespacial2.Name.Spanish("Cámara modular imperial 02");
            cubespacial2.Description.English("A prefabricated Imperial chamber designed to expand bases and interior complexes quickly.");
            cubespacial2.Description.Spanish("Una cámara imperial prefabricada diseñada para ampliar rápidamente bases y complejos interiores.");
            cubespacial2.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial2.Category.Set("Imperio");
            cubespacial2.Crafting.Set("ForjaEstelar");
            cubespacial2.Tool.Add("Starwarshammer");
            cubespacial2.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE3; same chamber setup.
            BuildPiece cubespacial3 = new BuildPiece("creativespacial", "S_CUBE3", "assets");   //modulos internos extra
            cubespacial3.Name.English("Imperial Modular Chamber 03");
            cubespacial3.Name.Spanish("Cámara modular imperial 03");
            cubespacial3.Description.English("A prefabricated Imperial chamber designed to expand bases and interior complexes quickly.");
            cubespacial3.Description.Spanish("Una cámara imperial prefabricada diseñada para ampliar rápidamente bases y complejos interiores.");
            cubespacial3.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial3.Category.Set("Imperio");
            cubespacial3.Crafting.Set("ForjaEstelar");
            cubespacial3.Tool.Add("Starwarshammer");
            cubespacial3.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE4; last chamber. The variables switch to letter suffixes A to H from here.
            BuildPiece cubespacialA = new BuildPiece("creativespacial", "S_CUBE4", "assets");   //modulos internos extra
            cubespacialA.Name.English("Imperial Modular Chamber 04");
            cubespacialA.Name.Spanish("Cámara modular imperial 04");
            cubespacialA.Description.English("A prefabricated Imperial chamber designed to expand bases and interior complexes quickly.");
            cubespacialA.Description.Spanish("Una cámara imperial prefabricada diseñada para ampliar rápidamente bases y complejos interiores.");
            cubespacialA.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacialA.Category.Set("Imperio");
            cubespacialA.Crafting.Set("ForjaEstelar");
            cubespacialA.Tool.Add("Starwarshammer");
            cubespacialA.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE5 begins the hangar walls, shown as Hangar Wall 01 to 07 for S_CUBE5 to
            // S_CUBE11, so the wall number is the cube number minus 4.
            BuildPiece cubespacialB = new BuildPiece("creativespacial", "S_CUBE5", "assets");   //modulos internos extra
            cubespacialB.Name.English("Imperial Hangar Wall 01");
            cubespacialB.Name.Spanish("Muro de hangar imperial 01");
            cubespacialB.Description.English("A heavy modular wall section designed for Imperial hangars and fortified industrial facilities.");
            cubespacialB.Description.Spanish("Una pesada sección modular de muro diseñada para hangares imperiales e instalaciones industriales fortificadas.");
            cubespacialB.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacialB.Category.Set("Imperio");
            cubespacialB.Crafting.Set("ForjaEstelar");
            cubespacialB.Tool.Add("Starwarshammer");
            cubespacialB.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE6, Hangar Wall 02 (6 minus 4).
            BuildPiece cubespacialC = new BuildPiece("creativespacial", "S_CUBE6", "assets");   //modulos internos extra
            cubespacialC.Name.English("Imperial Hangar Wall 02");
            cubespacialC.Name.Spanish("Muro de hangar imperial 02");
            cubespacialC.Description.English("A heavy modular wall section designed for Imperial hangars and fortified industrial facilities.");
            cubespacialC.Description.Spanish("Una pesada sección modular de muro diseñada para hangares imperiales e instalaciones industriales fortificadas.");
            cubespacialC.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacialC.Category.Set("Imperio");
            cubespacialC.Crafting.Set("ForjaEstelar");
            cubespacialC.Tool.Add("Starwarshammer");
            cubespacialC.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE7, Hangar Wall 03.
            BuildPiece cubespacialD = new BuildPiece("creativespacial", "S_CUBE7", "assets");   //modulos internos extra
            cubespacialD.Name.English("Imperial Hangar Wall 03");
            cubespacialD.Name.Spanish("Muro de hangar imperial 03");
            cubespacialD.Description.English("A heavy modular wall section designed for Imperial hangars and fortified industrial facilities.");
            cubespacialD.Description.Spanish("Una pesada sección modular de muro diseñada para hangares imperiales e instalaciones industriales fortificadas.");
            cubespacialD.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacialD.Category.Set("Imperio");
            cubespacialD.Crafting.Set("ForjaEstelar");
            cubespacialD.Tool.Add("Starwarshammer");
            cubespacialD.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE8, Hangar Wall 04.
            BuildPiece cubespacialE = new BuildPiece("creativespacial", "S_CUBE8", "assets");   //modulos internos extra
            cubespacialE.Name.English("Imperial Hangar Wall 04");
            cubespacialE.Name.Spanish("Muro de hangar imperial 04");
            cubespacialE.Description.English("A heavy modular wall section designed for Imperial hangars and fortified industrial facilities.");
            cubespacialE.Description.Spanish("Una pesada sección modular de muro diseñada para hangares imperiales e instalaciones industriales fortificadas.");
            cubespacialE.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacialE.Category.Set("Imperio");
            cubespacialE.Crafting.Set("ForjaEstelar");
            cubespacialE.Tool.Add("Starwarshammer");
            cubespacialE.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE9, Hangar Wall 05.
            BuildPiece cubespacialF = new BuildPiece("creativespacial", "S_CUBE9", "assets");   //modulos internos extra
            cubespacialF.Name.English("Imperial Hangar Wall 05");
            cubespacialF.Name.Spanish("Muro de hangar imperial 05");
            cubespacialF.Description.English("A heavy modular wall section designed for Imperial hangars and fortified industrial facilities.");
            cubespacialF.Description.Spanish("Una pesada sección modular de muro diseñada para hangares imperiales e instalaciones industriales fortificadas.");
            cubespacialF.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacialF.Category.Set("Imperio");
            cubespacialF.Crafting.Set("ForjaEstelar");
            cubespacialF.Tool.Add("Starwarshammer");
            cubespacialF.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE10, Hangar Wall 06.
            BuildPiece cubespacialG = new BuildPiece("creativespacial", "S_CUBE10", "assets");   //modulos internos extra
            cubespacialG.Name.English("Imperial Hangar Wall 06");
            cubespacialG.Name.Spanish("Muro de hangar imperial 06");
            cubespacialG.Description.English("A heavy modular wall section designed for Imperial hangars and fortified industrial facilities.");
            cubespacialG.Description.Spanish("Una pesada sección modular de muro diseñada para hangares imperiales e instalaciones industriales fortificadas.");
            cubespacialG.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacialG.Category.Set("Imperio");
            cubespacialG.Crafting.Set("ForjaEstelar");
            cubespacialG.Tool.Add("Starwarshammer");
            cubespacialG.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_CUBE11, Hangar Wall 07; last of the hangar walls.
            BuildPiece cubespacialH = new BuildPiece("creativespacial", "S_CUBE11", "assets");   //modulos internos extra
            cubespacialH.Name.English("Imperial Hangar Wall 07");
            cubespacialH.Name.Spanish("Muro de hangar imperial 07");
            cubespacialH.Description.English("A heavy modular wall section designed for Imperial hangars and fortified industrial facilities.");
            cubespacialH.Description.Spanish("Una pesada sección modular de muro diseñada para hangares imperiales e instalaciones industriales fortificadas.");
            cubespacialH.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacialH.Category.Set("Imperio");
            cubespacialH.Crafting.Set("ForjaEstelar");
            cubespacialH.Tool.Add("Starwarshammer");
            cubespacialH.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Large hangar prefab S_CUBEAngar; same Imperio setup.
            BuildPiece cubespaciale = new BuildPiece("creativespacial", "S_CUBEAngar", "assets");   //modulos internos extra
            cubespaciale.Name.English("Grand Imperial Hangar");
            cubespaciale.Name.Spanish("Gran hangar imperial");
            cubespaciale.Description.English("A vast Imperial hangar module capable of housing large vessels, machinery, and military operations.");
            cubespaciale.Description.Spanish("Un enorme módulo de hangar imperial capaz de albergar grandes naves, maquinaria y operaciones militares.");
            cubespaciale.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespaciale.Category.Set("Imperio");
            cubespaciale.Crafting.Set("ForjaEstelar");
            cubespaciale.Tool.Add("Starwarshammer");
            cubespaciale.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Medium hangar prefab S_CUBEAngar1; same setup.
            BuildPiece cubespacial1E = new BuildPiece("creativespacial", "S_CUBEAngar1", "assets");   //modulos internos extra
            cubespacial1E.Name.English("Medium Imperial Hangar");
            cubespacial1E.Name.Spanish("Hangar imperial mediano");
            cubespacial1E.Description.English("A medium-sized Imperial hangar suited for fighters, transports, and maintenance crews.");
            cubespacial1E.Description.Spanish("Un hangar imperial mediano adecuado para cazas, transportes y equipos de mantenimiento.");
            cubespacial1E.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial1E.Category.Set("Imperio");
            cubespacial1E.Crafting.Set("ForjaEstelar");
            cubespacial1E.Tool.Add("Starwarshammer");
            cubespacial1E.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Elevator prefab S_CUBEelevator; set up like the structural pieces, with no support
            // class attached.
            BuildPiece cubespacial1str = new BuildPiece("creativespacial", "S_CUBEelevator", "assets");   //elevador TIE
            cubespacial1str.Name.English("Imperial Cargo Elevator");
            cubespacial1str.Name.Spanish("Elevador de carga imperial");
            cubespacial1str.Description.English("A reinforced Imperial elevator platform used to move personnel and cargo between installation levels.");
            cubespacial1str.Description.Spanish("Una plataforma elevadora imperial reforzada utilizada para mover personal y carga entre niveles de una instalación.");
            cubespacial1str.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial1str.Category.Set("Imperio");
            cubespacial1str.Crafting.Set("ForjaEstelar");
            cubespacial1str.Tool.Add("Starwarshammer");
            cubespacial1str.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // First of five building prefabs S_Edificio1_1 to S_Edificio1_5; all share one
            // description.
            BuildPiece cubespacial1S = new BuildPiece("creativespacial", "S_Edificio1_1", "assets");   //edificios gigantes
            cubespacial1S.Name.English("Imperial Operations Facility");
            cubespacial1S.Name.Spanish("Instalación imperial de operaciones");
            cubespacial1S.Description.English("A complete prefabricated Imperial building designed for military occupation and long-term operations.");
            cubespacial1S.Description.Spanish("Un edificio imperial prefabricado completo, diseñado para ocupación militar y operaciones prolongadas.");
            cubespacial1S.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial1S.Category.Set("Imperio");
            cubespacial1S.Crafting.Set("ForjaEstelar");
            cubespacial1S.Tool.Add("Starwarshammer");
            cubespacial1S.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_Edificio1_2; same setup.
            BuildPiece cubespacial2S = new BuildPiece("creativespacial", "S_Edificio1_2", "assets");   //edificios gigantes
            cubespacial2S.Name.English("Imperial Barracks Complex");
            cubespacial2S.Name.Spanish("Complejo de barracones imperiales");
            cubespacial2S.Description.English("A complete prefabricated Imperial building designed for military occupation and long-term operations.");
            cubespacial2S.Description.Spanish("Un edificio imperial prefabricado completo, diseñado para ocupación militar y operaciones prolongadas.");
            cubespacial2S.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial2S.Category.Set("Imperio");
            cubespacial2S.Crafting.Set("ForjaEstelar");
            cubespacial2S.Tool.Add("Starwarshammer");
            cubespacial2S.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_Edificio1_3; same setup.
            BuildPiece cubespacial3S = new BuildPiece("creativespacial", "S_Edificio1_3", "assets");   //edificios gigantes
            cubespacial3S.Name.English("Imperial Logistics Facility");
            cubespacial3S.Name.Spanish("Instalación imperial de logística");
            cubespacial3S.Description.English("A complete prefabricated Imperial building designed for military occupation and long-term operations.");
            cubespacial3S.Description.Spanish("Un edificio imperial prefabricado completo, diseñado para ocupación militar y operaciones prolongadas.");
            cubespacial3S.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial3S.Category.Set("Imperio");
            cubespacial3S.Crafting.Set("ForjaEstelar");
            cubespacial3S.Tool.Add("Starwarshammer");
            cubespacial3S.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_Edificio1_4; same setup.
            BuildPiece cubespacial4S = new BuildPiece("creativespacial", "S_Edificio1_4", "assets");   //edificios gigantes
            cubespacial4S.Name.English("Imperial Command Center");
            cubespacial4S.Name.Spanish("Centro de mando imperial");
            cubespacial4S.Description.English("A complete prefabricated Imperial building designed for military occupation and long-term operations.");
            cubespacial4S.Description.Spanish("Un edificio imperial prefabricado completo, diseñado para ocupación militar y operaciones prolongadas.");
            cubespacial4S.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial4S.Category.Set("Imperio");
            cubespacial4S.Crafting.Set("ForjaEstelar");
            cubespacial4S.Tool.Add("Starwarshammer");
            cubespacial4S.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // S_Edificio1_5; last of the building prefabs.
            BuildPiece cubespacial5S = new BuildPiece("creativespacial", "S_Edificio1_5", "assets");   //edificios gigantes
            cubespacial5S.Name.English("Imperial Hangar Facility");
            cubespacial5S.Name.Spanish("Instalación de hangar imperial");
            cubespacial5S.Description.English("A complete prefabricated Imperial building designed for military occupation and long-term operations.");
            cubespacial5S.Description.Spanish("Un edificio imperial prefabricado completo, diseñado para ocupación militar y operaciones prolongadas.");
            cubespacial5S.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial5S.Category.Set("Imperio");
            cubespacial5S.Crafting.Set("ForjaEstelar");
            cubespacial5S.Tool.Add("Starwarshammer");
            cubespacial5S.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            //nuevas piezas
            BuildPiece cubespacial6 = new BuildPiece("creativespacial", "S_Pieza_1_1", "assets");   //piezas para edificios
            // The piece built just above, cubespacial6 with prefab S_Pieza_1_1, starts the
            // Interior Detail series. The variable suffix runs five ahead of both the prefab index
            // and the display number: cubespacial6 is S_Pieza_1_1 and Detail 01, and cubespacial54
            // is S_Pieza_1_49 and Detail 49.
            cubespacial6.Name.English("Imperial Interior Detail 01");
            cubespacial6.Name.Spanish("Detalle interior imperial 01");
            cubespacial6.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial6.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial6.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial6.Category.Set("Imperio");
            cubespacial6.Crafting.Set("ForjaEstelar");
            cubespacial6.Tool.Add("Starwarshammer");
            cubespacial6.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial7, S_Pieza_1_2, Detail 02 (7 minus 5).
            BuildPiece cubespacial7 = new BuildPiece("creativespacial", "S_Pieza_1_2", "assets");   //piezas para edificios

            cubespacial7.Name.English("Imperial Interior Detail 02");
            cubespacial7.Name.Spanish("Detalle interior imperial 02");
            cubespacial7.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial7.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial7.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial7.Category.Set("Imperio");
            cubespacial7.Crafting.Set("ForjaEstelar");
            cubespacial7.Tool.Add("Starwarshammer");
            cubespacial7.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial8, S_Pieza_1_3, Detail 03.
            BuildPiece cubespacial8 = new BuildPiece("creativespacial", "S_Pieza_1_3", "assets");   //piezas para edificios

            cubespacial8.Name.English("Imperial Interior Detail 03");
            cubespacial8.Name.Spanish("Detalle interior imperial 03");
            cubespacial8.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial8.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial8.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial8.Category.Set("Imperio");
            cubespacial8.Crafting.Set("ForjaEstelar");
            cubespacial8.Tool.Add("Starwarshammer");
            cubespacial8.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial9, S_Pieza_1_4, Detail 04.
            BuildPiece cubespacial9 = new BuildPiece("creativespacial", "S_Pieza_1_4", "assets");   //piezas para edificios

            cubespacial9.Name.English("Imperial Interior Detail 04");
            cubespacial9.Name.Spanish("Detalle interior imperial 04");
            cubespacial9.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial9.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial9.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial9.Category.Set("Imperio");
            cubespacial9.Crafting.Set("ForjaEstelar");
            cubespacial9.Tool.Add("Starwarshammer");
            cubespacial9.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial10, S_Pieza_1_5, Detail 05.
            BuildPiece cubespacial10 = new BuildPiece("creativespacial", "S_Pieza_1_5", "assets");   //piezas para edificios

            cubespacial10.Name.English("Imperial Interior Detail 05");
            cubespacial10.Name.Spanish("Detalle interior imperial 05");
            cubespacial10.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial10.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial10.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial10.Category.Set("Imperio");
            cubespacial10.Crafting.Set("ForjaEstelar");
            cubespacial10.Tool.Add("Starwarshammer");
            cubespacial10.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial11, S_Pieza_1_6, Detail 06.
            BuildPiece cubespacial11 = new BuildPiece("creativespacial", "S_Pieza_1_6", "assets");   //piezas para edificios

            cubespacial11.Name.English("Imperial Interior Detail 06");
            cubespacial11.Name.Spanish("Detalle interior imperial 06");
            cubespacial11.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial11.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial11.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial11.Category.Set("Imperio");
            cubespacial11.Crafting.Set("ForjaEstelar");
            cubespacial11.Tool.Add("Starwarshammer");
            cubespacial11.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial12, S_Pieza_1_7, Detail 07.
            BuildPiece cubespacial12 = new BuildPiece("creativespacial", "S_Pieza_1_7", "assets");   //piezas para edificios

            cubespacial12.Name.English("Imperial Interior Detail 07");
            cubespacial12.Name.Spanish("Detalle interior imperial 07");
            cubespacial12.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial12.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial12.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial12.Category.Set("Imperio");
            cubespacial12.Crafting.Set("ForjaEstelar");
            cubespacial12.Tool.Add("Starwarshammer");
            cubespacial12.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial13, S_Pieza_1_8, Detail 08.
            BuildPiece cubespacial13 = new BuildPiece("creativespacial", "S_Pieza_1_8", "assets");   //piezas para edificios

            cubespacial13.Name.English("Imperial Interior Detail 08");
            cubespacial13.Name.Spanish("Detalle interior imperial 08");
            cubespacial13.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial13.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial13.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial13.Category.Set("Imperio");
            cubespacial13.Crafting.Set("ForjaEstelar");
            cubespacial13.Tool.Add("Starwarshammer");
            cubespacial13.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial14, S_Pieza_1_9, Detail 09.
            BuildPiece cubespacial14 = new BuildPiece("creativespacial", "S_Pieza_1_9", "assets");   //piezas para edificios

            cubespacial14.Name.English("Imperial Interior Detail 09");
            cubespacial14.Name.Spanish("Detalle interior imperial 09");
            cubespacial14.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial14.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial14.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial14.Category.Set("Imperio");
            cubespacial14.Crafting.Set("ForjaEstelar");
            cubespacial14.Tool.Add("Starwarshammer");
            cubespacial14.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial15, S_Pieza_1_10, Detail 10; the two-digit display numbers start here.
            BuildPiece cubespacial15 = new BuildPiece("creativespacial", "S_Pieza_1_10", "assets");   //piezas para edificios

            cubespacial15.Name.English("Imperial Interior Detail 10");
            cubespacial15.Name.Spanish("Detalle interior imperial 10");
            cubespacial15.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial15.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial15.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial15.Category.Set("Imperio");
            cubespacial15.Crafting.Set("ForjaEstelar");
            cubespacial15.Tool.Add("Starwarshammer");
            cubespacial15.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial16, S_Pieza_1_11, Detail 11.
            BuildPiece cubespacial16 = new BuildPiece("creativespacial", "S_Pieza_1_11", "assets");   //piezas para edificios

            cubespacial16.Name.English("Imperial Interior Detail 11");
            cubespacial16.Name.Spanish("Detalle interior imperial 11");
            cubespacial16.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial16.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial16.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial16.Category.Set("Imperio");
            cubespacial16.Crafting.Set("ForjaEstelar");
            cubespacial16.Tool.Add("Starwarshammer");
            cubespacial16.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial17, S_Pieza_1_12, Detail 12.
            BuildPiece cubespacial17 = new BuildPiece("creativespacial", "S_Pieza_1_12", "assets");   //piezas para edificios

            cubespacial17.Name.English("Imperial Interior Detail 12");
            cubespacial17.Name.Spanish("Detalle interior imperial 12");
            cubespacial17.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial17.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial17.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial17.Category.Set("Imperio");
            cubespacial17.Crafting.Set("ForjaEstelar");
            cubespacial17.Tool.Add("Starwarshammer");
            cubespacial17.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial18, S_Pieza_1_13, Detail 13.
            BuildPiece cubespacial18 = new BuildPiece("creativespacial", "S_Pieza_1_13", "assets");   //piezas para edificios

            cubespacial18.Name.English("Imperial Interior Detail 13");
            cubespacial18.Name.Spanish("Detalle interior imperial 13");
            cubespacial18.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial18.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial18.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial18.Category.Set("Imperio");
            cubespacial18.Crafting.Set("ForjaEstelar");
            cubespacial18.Tool.Add("Starwarshammer");
            cubespacial18.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial19, S_Pieza_1_14, Detail 14.
            BuildPiece cubespacial19 = new BuildPiece("creativespacial", "S_Pieza_1_14", "assets");   //piezas para edificios

            cubespacial19.Name.English("Imperial Interior Detail 14");
            cubespacial19.Name.Spanish("Detalle interior imperial 14");
            cubespacial19.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial19.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial19.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial19.Category.Set("Imperio");
            cubespacial19.Crafting.Set("ForjaEstelar");
            cubespacial19.Tool.Add("Starwarshammer");
            cubespacial19.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial20, S_Pieza_1_15, Detail 15.
            BuildPiece cubespacial20 = new BuildPiece("creativespacial", "S_Pieza_1_15", "assets");   //piezas para edificios

            cubespacial20.Name.English("Imperial Interior Detail 15");
            cubespacial20.Name.Spanish("Detalle interior imperial 15");
            cubespacial20.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial20.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial20.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial20.Category.Set("Imperio");
            cubespacial20.Crafting.Set("ForjaEstelar");
            cubespacial20.Tool.Add("Starwarshammer");
            cubespacial20.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial21, S_Pieza_1_16, Detail 16.
            BuildPiece cubespacial21 = new BuildPiece("creativespacial", "S_Pieza_1_16", "assets");   //piezas para edificios

            cubespacial21.Name.English("Imperial Interior Detail 16");
            cubespacial21.Name.Spanish("Detalle interior imperial 16");
            cubespacial21.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial21.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial21.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial21.Category.Set("Imperio");
            cubespacial21.Crafting.Set("ForjaEstelar");
            cubespacial21.Tool.Add("Starwarshammer");
            cubespacial21.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial22, S_Pieza_1_17, Detail 17.
            BuildPiece cubespacial22 = new BuildPiece("creativespacial", "S_Pieza_1_17", "assets");   //piezas para edificios

            cubespacial22.Name.English("Imperial Interior Detail 17");
            cubespacial22.Name.Spanish("Detalle interior imperial 17");
            cubespacial22.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial22.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial22.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial22.Category.Set("Imperio");
            cubespacial22.Crafting.Set("ForjaEstelar");
            cubespacial22.Tool.Add("Starwarshammer");
            cubespacial22.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial23, S_Pieza_1_18, Detail 18.
            BuildPiece cubespacial23 = new BuildPiece("creativespacial", "S_Pieza_1_18", "assets");   //piezas para edificios

            cubespacial23.Name.English("Imperial Interior Detail 18");
            cubespacial23.Name.Spanish("Detalle interior imperial 18");
            cubespacial23.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial23.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial23.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial23.Category.Set("Imperio");
            cubespacial23.Crafting.Set("ForjaEstelar");
            cubespacial23.Tool.Add("Starwarshammer");
            cubespacial23.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial24, S_Pieza_1_19, Detail 19.
            BuildPiece cubespacial24 = new BuildPiece("creativespacial", "S_Pieza_1_19", "assets");   //piezas para edificios

            cubespacial24.Name.English("Imperial Interior Detail 19");
            cubespacial24.Name.Spanish("Detalle interior imperial 19");
            cubespacial24.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial24.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial24.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial24.Category.Set("Imperio");
            cubespacial24.Crafting.Set("ForjaEstelar");
            cubespacial24.Tool.Add("Starwarshammer");
            cubespacial24.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial25, S_Pieza_1_20, Detail 20.
            BuildPiece cubespacial25 = new BuildPiece("creativespacial", "S_Pieza_1_20", "assets");   //piezas para edificios

            cubespacial25.Name.English("Imperial Interior Detail 20");
            cubespacial25.Name.Spanish("Detalle interior imperial 20");
            cubespacial25.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial25.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial25.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial25.Category.Set("Imperio");
            cubespacial25.Crafting.Set("ForjaEstelar");
            cubespacial25.Tool.Add("Starwarshammer");
            cubespacial25.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial26, S_Pieza_1_21, Detail 21.
            BuildPiece cubespacial26 = new BuildPiece("creativespacial", "S_Pieza_1_21", "assets");   //piezas para edificios

            cubespacial26.Name.English("Imperial Interior Detail 21");
            cubespacial26.Name.Spanish("Detalle interior imperial 21");
            cubespacial26.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial26.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial26.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial26.Category.Set("Imperio");
            cubespacial26.Crafting.Set("ForjaEstelar");
            cubespacial26.Tool.Add("Starwarshammer");
            cubespacial26.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial27, S_Pieza_1_22, Detail 22.
            BuildPiece cubespacial27 = new BuildPiece("creativespacial", "S_Pieza_1_22", "assets");   //piezas para edificios

            cubespacial27.Name.English("Imperial Interior Detail 22");
            cubespacial27.Name.Spanish("Detalle interior imperial 22");
            cubespacial27.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial27.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial27.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial27.Category.Set("Imperio");
            cubespacial27.Crafting.Set("ForjaEstelar");
            cubespacial27.Tool.Add("Starwarshammer");
            cubespacial27.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial28, S_Pieza_1_23, Detail 23.
            BuildPiece cubespacial28 = new BuildPiece("creativespacial", "S_Pieza_1_23", "assets");   //piezas para edificios

            cubespacial28.Name.English("Imperial Interior Detail 23");
            cubespacial28.Name.Spanish("Detalle interior imperial 23");
            cubespacial28.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial28.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial28.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial28.Category.Set("Imperio");
            cubespacial28.Crafting.Set("ForjaEstelar");
            cubespacial28.Tool.Add("Starwarshammer");
            cubespacial28.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial29, S_Pieza_1_24, Detail 24.
            BuildPiece cubespacial29 = new BuildPiece("creativespacial", "S_Pieza_1_24", "assets");   //piezas para edificios

            cubespacial29.Name.English("Imperial Interior Detail 24");
            cubespacial29.Name.Spanish("Detalle interior imperial 24");
            cubespacial29.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial29.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial29.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial29.Category.Set("Imperio");
            cubespacial29.Crafting.Set("ForjaEstelar");
            cubespacial29.Tool.Add("Starwarshammer");
            cubespacial29.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial30, S_Pieza_1_25, Detail 25.
            BuildPiece cubespacial30 = new BuildPiece("creativespacial", "S_Pieza_1_25", "assets");   //piezas para edificios

            cubespacial30.Name.English("Imperial Interior Detail 25");
            cubespacial30.Name.Spanish("Detalle interior imperial 25");
            cubespacial30.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial30.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial30.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial30.Category.Set("Imperio");
            cubespacial30.Crafting.Set("ForjaEstelar");
            cubespacial30.Tool.Add("Starwarshammer");
            cubespacial30.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial31, S_Pieza_1_26, Detail 26.
            BuildPiece cubespacial31 = new BuildPiece("creativespacial", "S_Pieza_1_26", "assets");   //piezas para edificios

            cubespacial31.Name.English("Imperial Interior Detail 26");
            cubespacial31.Name.Spanish("Detalle interior imperial 26");
            cubespacial31.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial31.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial31.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial31.Category.Set("Imperio");
            cubespacial31.Crafting.Set("ForjaEstelar");
            cubespacial31.Tool.Add("Starwarshammer");
            cubespacial31.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial32, S_Pieza_1_27, Detail 27.
            BuildPiece cubespacial32 = new BuildPiece("creativespacial", "S_Pieza_1_27", "assets");   //piezas para edificios

            cubespacial32.Name.English("Imperial Interior Detail 27");
            cubespacial32.Name.Spanish("Detalle interior imperial 27");
            cubespacial32.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial32.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial32.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial32.Category.Set("Imperio");
            cubespacial32.Crafting.Set("ForjaEstelar");
            cubespacial32.Tool.Add("Starwarshammer");
            cubespacial32.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial33, S_Pieza_1_28, Detail 28.
            BuildPiece cubespacial33 = new BuildPiece("creativespacial", "S_Pieza_1_28", "assets");   //piezas para edificios

            cubespacial33.Name.English("Imperial Interior Detail 28");
            cubespacial33.Name.Spanish("Detalle interior imperial 28");
            cubespacial33.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial33.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial33.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial33.Category.Set("Imperio");
            cubespacial33.Crafting.Set("ForjaEstelar");
            cubespacial33.Tool.Add("Starwarshammer");
            cubespacial33.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial34, S_Pieza_1_29, Detail 29.
            BuildPiece cubespacial34 = new BuildPiece("creativespacial", "S_Pieza_1_29", "assets");   //piezas para edificios

            cubespacial34.Name.English("Imperial Interior Detail 29");
            cubespacial34.Name.Spanish("Detalle interior imperial 29");
            cubespacial34.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial34.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial34.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial34.Category.Set("Imperio");
            cubespacial34.Crafting.Set("ForjaEstelar");
            cubespacial34.Tool.Add("Starwarshammer");
            cubespacial34.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial35, S_Pieza_1_30, Detail 30.
            BuildPiece cubespacial35 = new BuildPiece("creativespacial", "S_Pieza_1_30", "assets");   //piezas para edificios

            cubespacial35.Name.English("Imperial Interior Detail 30");
            cubespacial35.Name.Spanish("Detalle interior imperial 30");
            cubespacial35.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial35.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial35.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial35.Category.Set("Imperio");
            cubespacial35.Crafting.Set("ForjaEstelar");
            cubespacial35.Tool.Add("Starwarshammer");
            cubespacial35.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial36, S_Pieza_1_31, Detail 31.
            BuildPiece cubespacial36 = new BuildPiece("creativespacial", "S_Pieza_1_31", "assets");   //piezas para edificios

            cubespacial36.Name.English("Imperial Interior Detail 31");
            cubespacial36.Name.Spanish("Detalle interior imperial 31");
            cubespacial36.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial36.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial36.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial36.Category.Set("Imperio");
            cubespacial36.Crafting.Set("ForjaEstelar");
            cubespacial36.Tool.Add("Starwarshammer");
            cubespacial36.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial37, S_Pieza_1_32, Detail 32.
            BuildPiece cubespacial37 = new BuildPiece("creativespacial", "S_Pieza_1_32", "assets");   //piezas para edificios

            cubespacial37.Name.English("Imperial Interior Detail 32");
            cubespacial37.Name.Spanish("Detalle interior imperial 32");
            cubespacial37.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial37.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial37.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial37.Category.Set("Imperio");
            cubespacial37.Crafting.Set("ForjaEstelar");
            cubespacial37.Tool.Add("Starwarshammer");
            cubespacial37.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial38, S_Pieza_1_33, Detail 33.
            BuildPiece cubespacial38 = new BuildPiece("creativespacial", "S_Pieza_1_33", "assets");   //piezas para edificios

            cubespacial38.Name.English("Imperial Interior Detail 33");
            cubespacial38.Name.Spanish("Detalle interior imperial 33");
            cubespacial38.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial38.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial38.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial38.Category.Set("Imperio");
            cubespacial38.Crafting.Set("ForjaEstelar");
            cubespacial38.Tool.Add("Starwarshammer");
            cubespacial38.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial39, S_Pieza_1_34, Detail 34.
            BuildPiece cubespacial39 = new BuildPiece("creativespacial", "S_Pieza_1_34", "assets");   //piezas para edificios

            cubespacial39.Name.English("Imperial Interior Detail 34");
            cubespacial39.Name.Spanish("Detalle interior imperial 34");
            cubespacial39.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial39.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial39.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial39.Category.Set("Imperio");
            cubespacial39.Crafting.Set("ForjaEstelar");
            cubespacial39.Tool.Add("Starwarshammer");
            cubespacial39.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial40, S_Pieza_1_35, Detail 35.
            BuildPiece cubespacial40 = new BuildPiece("creativespacial", "S_Pieza_1_35", "assets");   //piezas para edificios

            cubespacial40.Name.English("Imperial Interior Detail 35");
            cubespacial40.Name.Spanish("Detalle interior imperial 35");
            cubespacial40.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial40.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial40.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial40.Category.Set("Imperio");
            cubespacial40.Crafting.Set("ForjaEstelar");
            cubespacial40.Tool.Add("Starwarshammer");
            cubespacial40.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial41, S_Pieza_1_36, Detail 36.
            BuildPiece cubespacial41 = new BuildPiece("creativespacial", "S_Pieza_1_36", "assets");   //piezas para edificios

            cubespacial41.Name.English("Imperial Interior Detail 36");
            cubespacial41.Name.Spanish("Detalle interior imperial 36");
            cubespacial41.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial41.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial41.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial41.Category.Set("Imperio");
            cubespacial41.Crafting.Set("ForjaEstelar");
            cubespacial41.Tool.Add("Starwarshammer");
            cubespacial41.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial42, S_Pieza_1_37, Detail 37.
            BuildPiece cubespacial42 = new BuildPiece("creativespacial", "S_Pieza_1_37", "assets");   //piezas para edificios
            cubespacial42.Name.English("Imperial Interior Detail 37");
            cubespacial42.Name.Spanish("Detalle interior imperial 37");
            cubespacial42.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial42.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial42.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial42.Category.Set("Imperio");
            cubespacial42.Crafting.Set("ForjaEstelar");
            cubespacial42.Tool.Add("Starwarshammer");
            cubespacial42.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial43, S_Pieza_1_38, Detail 38.
            BuildPiece cubespacial43 = new BuildPiece("creativespacial", "S_Pieza_1_38", "assets");   //piezas para edificios

            cubespacial43.Name.English("Imperial Interior Detail 38");
            cubespacial43.Name.Spanish("Detalle interior imperial 38");
            cubespacial43.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial43.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial43.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial43.Category.Set("Imperio");
            cubespacial43.Crafting.Set("ForjaEstelar");
            cubespacial43.Tool.Add("Starwarshammer");
            cubespacial43.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial44, S_Pieza_1_39, Detail 39.
            BuildPiece cubespacial44 = new BuildPiece("creativespacial", "S_Pieza_1_39", "assets");   //piezas para edificios

            cubespacial44.Name.English("Imperial Interior Detail 39");
            cubespacial44.Name.Spanish("Detalle interior imperial 39");
            cubespacial44.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial44.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial44.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial44.Category.Set("Imperio");
            cubespacial44.Crafting.Set("ForjaEstelar");
            cubespacial44.Tool.Add("Starwarshammer");
            cubespacial44.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial45, S_Pieza_1_40, Detail 40.
            BuildPiece cubespacial45 = new BuildPiece("creativespacial", "S_Pieza_1_40", "assets");   //piezas para edificios

            cubespacial45.Name.English("Imperial Interior Detail 40");
            cubespacial45.Name.Spanish("Detalle interior imperial 40");
            cubespacial45.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial45.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial45.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial45.Category.Set("Imperio");
            cubespacial45.Crafting.Set("ForjaEstelar");
            cubespacial45.Tool.Add("Starwarshammer");
            cubespacial45.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial46, S_Pieza_1_41, Detail 41.
            BuildPiece cubespacial46 = new BuildPiece("creativespacial", "S_Pieza_1_41", "assets");   //piezas para edificios

            cubespacial46.Name.English("Imperial Interior Detail 41");
            cubespacial46.Name.Spanish("Detalle interior imperial 41");
            cubespacial46.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial46.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial46.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial46.Category.Set("Imperio");
            cubespacial46.Crafting.Set("ForjaEstelar");
            cubespacial46.Tool.Add("Starwarshammer");
            cubespacial46.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial47, S_Pieza_1_42, Detail 42.
            BuildPiece cubespacial47 = new BuildPiece("creativespacial", "S_Pieza_1_42", "assets");   //piezas para edificios

            cubespacial47.Name.English("Imperial Interior Detail 42");
            cubespacial47.Name.Spanish("Detalle interior imperial 42");
            cubespacial47.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial47.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial47.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial47.Category.Set("Imperio");
            cubespacial47.Crafting.Set("ForjaEstelar");
            cubespacial47.Tool.Add("Starwarshammer");
            cubespacial47.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial48, S_Pieza_1_43, Detail 43.
            BuildPiece cubespacial48 = new BuildPiece("creativespacial", "S_Pieza_1_43", "assets");   //piezas para edificios

            cubespacial48.Name.English("Imperial Interior Detail 43");
            cubespacial48.Name.Spanish("Detalle interior imperial 43");
            cubespacial48.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial48.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial48.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial48.Category.Set("Imperio");
            cubespacial48.Crafting.Set("ForjaEstelar");
            cubespacial48.Tool.Add("Starwarshammer");
            cubespacial48.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial49, S_Pieza_1_44, Detail 44.
            BuildPiece cubespacial49 = new BuildPiece("creativespacial", "S_Pieza_1_44", "assets");   //piezas para edificios

            cubespacial49.Name.English("Imperial Interior Detail 44");
            cubespacial49.Name.Spanish("Detalle interior imperial 44");
            cubespacial49.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial49.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial49.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial49.Category.Set("Imperio");
            cubespacial49.Crafting.Set("ForjaEstelar");
            cubespacial49.Tool.Add("Starwarshammer");
            cubespacial49.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial50, S_Pieza_1_45, Detail 45.
            BuildPiece cubespacial50 = new BuildPiece("creativespacial", "S_Pieza_1_45", "assets");   //piezas para edificios

            cubespacial50.Name.English("Imperial Interior Detail 45");
            cubespacial50.Name.Spanish("Detalle interior imperial 45");
            cubespacial50.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial50.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial50.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial50.Category.Set("Imperio");
            cubespacial50.Crafting.Set("ForjaEstelar");
            cubespacial50.Tool.Add("Starwarshammer");
            cubespacial50.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial51, S_Pieza_1_46, Detail 46.
            BuildPiece cubespacial51 = new BuildPiece("creativespacial", "S_Pieza_1_46", "assets");   //piezas para edificios

            cubespacial51.Name.English("Imperial Interior Detail 46");
            cubespacial51.Name.Spanish("Detalle interior imperial 46");
            cubespacial51.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial51.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial51.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial51.Category.Set("Imperio");
            cubespacial51.Crafting.Set("ForjaEstelar");
            cubespacial51.Tool.Add("Starwarshammer");
            cubespacial51.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial52, S_Pieza_1_47, Detail 47.
            BuildPiece cubespacial52 = new BuildPiece("creativespacial", "S_Pieza_1_47", "assets");   //piezas para edificios

            cubespacial52.Name.English("Imperial Interior Detail 47");
            cubespacial52.Name.Spanish("Detalle interior imperial 47");
            cubespacial52.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial52.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial52.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial52.Category.Set("Imperio");
            cubespacial52.Crafting.Set("ForjaEstelar");
            cubespacial52.Tool.Add("Starwarshammer");
            cubespacial52.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial53, S_Pieza_1_48, Detail 48.
            BuildPiece cubespacial53 = new BuildPiece("creativespacial", "S_Pieza_1_48", "assets");   //piezas para edificios

            cubespacial53.Name.English("Imperial Interior Detail 48");
            cubespacial53.Name.Spanish("Detalle interior imperial 48");
            cubespacial53.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial53.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial53.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial53.Category.Set("Imperio");
            cubespacial53.Crafting.Set("ForjaEstelar");
            cubespacial53.Tool.Add("Starwarshammer");
            cubespacial53.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // cubespacial54, S_Pieza_1_49, Detail 49; last of the series.
            BuildPiece cubespacial54 = new BuildPiece("creativespacial", "S_Pieza_1_49", "assets");   //piezas para edificios

            cubespacial54.Name.English("Imperial Interior Detail 49");
            cubespacial54.Name.Spanish("Detalle interior imperial 49");
            cubespacial54.Description.English("A modular Imperial architectural detail used to furnish hangars, corridors, command rooms, and technical areas.");
            cubespacial54.Description.Spanish("Un detalle arquitectónico imperial modular utilizado para equipar hangares, corredores, salas de mando y áreas técnicas.");
            cubespacial54.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial54.Category.Set("Imperio");
            cubespacial54.Crafting.Set("ForjaEstelar");
            cubespacial54.Tool.Add("Starwarshammer");
            cubespacial54.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // First of four imperial door prefabs from creativespacial (N_Puerta_1_1, 1_2, 1_5 and
            // 1_8); N_Puerta_1_3 and 1_4 come from a different bundle just below.
            BuildPiece cubespacial55 = new BuildPiece("creativespacial", "N_Puerta_1_1", "assets");   //puertas imperiales
            cubespacial55.Name.English("Imperial Sliding Blast Door");
            cubespacial55.Name.Spanish("Puerta corrediza blindada imperial");
            cubespacial55.Description.English("A fast-opening Imperial blast door designed to secure corridors and military interiors.");
            cubespacial55.Description.Spanish("Una puerta blindada imperial de apertura rápida diseñada para proteger corredores e interiores militares.");
            cubespacial55.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubespacial55.Category.Set("Imperio");
            cubespacial55.Crafting.Set("ForjaEstelar");
            cubespacial55.Tool.Add("Starwarshammer");
            cubespacial55.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Door prefab N_Puerta_1_2; same Imperio setup.
            BuildPiece cubepuerta7 = new BuildPiece("creativespacial", "N_Puerta_1_2", "assets");  //puertas imperiales
            cubepuerta7.Name.English("Imperial Security Gate");
            cubepuerta7.Name.Spanish("Compuerta de seguridad imperial");
            cubepuerta7.Description.English("A reinforced security gate used to control access to restricted Imperial facilities.");
            cubepuerta7.Description.Spanish("Una compuerta de seguridad reforzada utilizada para controlar el acceso a instalaciones imperiales restringidas.");
            cubepuerta7.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubepuerta7.Category.Set("Imperio");
            cubepuerta7.Crafting.Set("ForjaEstelar");
            cubepuerta7.Tool.Add("Starwarshammer");
            cubepuerta7.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Door prefab N_Puerta_1_5; same setup.
            BuildPiece cubepuerta8 = new BuildPiece("creativespacial", "N_Puerta_1_5", "assets");  //puertas imperiales
            cubepuerta8.Name.English("Heavy Imperial Blast Gate");
            cubepuerta8.Name.Spanish("Compuerta blindada imperial pesada");
            cubepuerta8.Description.English("A massive armored gate intended for hangars, bunkers, and high-security Imperial compounds.");
            cubepuerta8.Description.Spanish("Una enorme compuerta blindada destinada a hangares, búnkeres y complejos imperiales de alta seguridad.");
            cubepuerta8.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubepuerta8.Category.Set("Imperio");
            cubepuerta8.Crafting.Set("ForjaEstelar");
            cubepuerta8.Tool.Add("Starwarshammer");
            cubepuerta8.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Door prefab N_Puerta_1_8; last of the creativespacial doors.
            BuildPiece cubepuerta9 = new BuildPiece("creativespacial", "N_Puerta_1_8", "assets");  //puertas imperiales
            cubepuerta9.Name.English("Imperial Transport Airlock");
            cubepuerta9.Name.Spanish("Esclusa imperial de transporte");
            cubepuerta9.Description.English("A sealed Imperial airlock designed for transport bays and pressurized docking areas.");
            cubepuerta9.Description.Spanish("Una esclusa imperial sellada diseñada para bahías de transporte y zonas de atraque presurizadas.");
            cubepuerta9.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubepuerta9.Category.Set("Imperio");
            cubepuerta9.Crafting.Set("ForjaEstelar");
            cubepuerta9.Tool.Add("Starwarshammer");
            cubepuerta9.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // This gate shares the N_Puerta prefab naming of the imperial doors but loads from the
            // deciertocreative bundle into "Desierto".
            BuildPiece cubepuerta10 = new BuildPiece("deciertocreative", "N_Puerta_1_3", "assets");  //puertas imperiales
            cubepuerta10.Name.English("Futuristic Desert Sliding Gate");
            cubepuerta10.Name.Spanish("Puerta corrediza futurista del desierto");
            cubepuerta10.Description.English("A futuristic sliding gate designed for desert outposts, fortified settlements, and advanced structures exposed to sand and extreme heat.");
            cubepuerta10.Description.Spanish("Una puerta corrediza futurista diseñada para puestos del desierto, asentamientos fortificados y estructuras avanzadas expuestas a la arena y al calor extremo.");
            cubepuerta10.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubepuerta10.Category.Set("Desierto");
            cubepuerta10.Crafting.Set("ForjaEstelar");
            cubepuerta10.Tool.Add("Starwarshammer");
            // NoConfig false, so unlike the earlier desert pieces this gate gets PieceManager
            // settings.
            cubepuerta10.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Second desert gate, N_Puerta_1_4, also from deciertocreative with NoConfig false.
            BuildPiece cubepuerta11 = new BuildPiece("deciertocreative", "N_Puerta_1_4", "assets");  //puertas imperiales
            cubepuerta11.Name.English("Armored Desert Blast Gate");
            cubepuerta11.Name.Spanish("Compuerta blindada futurista del desierto");
            cubepuerta11.Description.English("A heavily armored blast gate built to protect futuristic desert bases, military compounds, and valuable technological facilities.");
            cubepuerta11.Description.Spanish("Una compuerta blindada de gran resistencia, construida para proteger bases futuristas del desierto, complejos militares e instalaciones tecnológicas valiosas.");
            cubepuerta11.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubepuerta11.Category.Set("Desierto");
            cubepuerta11.Crafting.Set("ForjaEstelar");
            cubepuerta11.Tool.Add("Starwarshammer");
            cubepuerta11.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };

            // Map table prefab loaded from spacialdecoration, not creativespacial, and placed in
            // "Utilidades" with the turrets and utilitex pieces.
            BuildPiece cubeimp1 = new BuildPiece("spacialdecoration", "piece_newcartography1", "assets");  //imperial table
            cubeimp1.Name.English("Imperial Holographic Cartography Table");
            cubeimp1.Name.Spanish("Mesa holográfica de cartografía imperial");
            cubeimp1.Description.English("An advanced Imperial command table that projects tactical maps, planetary terrain, hyperspace routes, and strategic objectives.");
            cubeimp1.Description.Spanish("Una avanzada mesa de mando imperial que proyecta mapas tácticos, terrenos planetarios, rutas hiperespaciales y objetivos estratégicos.");
            cubeimp1.RequiredItems.Add("CreditobancarioBronce", 1, true);
            cubeimp1.Category.Set("Utilidades");
            cubeimp1.Crafting.Set("ForjaEstelar");
            cubeimp1.Tool.Add("Starwarshammer");
            cubeimp1.SpecialProperties = new SpecialProperties { AdminOnly = false, NoConfig = false };
            // The table's prefab goes to ImperialMapTableSupport right after construction; it is
            // the only piece in this file handed to that class.
            ImperialMapTableSupport.Register(cubeimp1.Prefab);

            // Registrar efectos de combate usados por las torretas antes de las patches.
            ItemManager.PrefabManager.RegisterPrefab(
                ItemManager.PrefabManager.RegisterAssetBundle("spacialdecoration", "assets"),
                "fx_stawarturrer_addammo");
            // Each of the four effect prefabs calls RegisterAssetBundle("spacialdecoration",
            // "assets") again instead of reusing one result, and each prefab name must match an
            // object in that bundle exactly.
            ItemManager.PrefabManager.RegisterPrefab(
                ItemManager.PrefabManager.RegisterAssetBundle("spacialdecoration", "assets"),
                "fx_stawarturrer_fire");
            ItemManager.PrefabManager.RegisterPrefab(
                ItemManager.PrefabManager.RegisterAssetBundle("spacialdecoration", "assets"),
                "fx_stawarturrer_newtarget");
            ItemManager.PrefabManager.RegisterPrefab(
                ItemManager.PrefabManager.RegisterAssetBundle("spacialdecoration", "assets"),
                "fx_stawarturrer_reload");
            
            //registrar sfx
            ItemManager.PrefabManager.RegisterPrefab(ItemManager.PrefabManager.RegisterAssetBundle("deciertocreative", "assets"), "sfx_Puerta1Decierto1");
            // Door sound prefabs come from the same bundles as the doors: one from
            // deciertocreative and three from creativespacial.
            ItemManager.PrefabManager.RegisterPrefab(ItemManager.PrefabManager.RegisterAssetBundle("creativespacial", "assets"), "sfx_Puerta1Spaceson");
            ItemManager.PrefabManager.RegisterPrefab(ItemManager.PrefabManager.RegisterAssetBundle("creativespacial", "assets"), "sfx_Puerta2Spaceson1");
            ItemManager.PrefabManager.RegisterPrefab(ItemManager.PrefabManager.RegisterAssetBundle("creativespacial", "assets"), "sfx_Puerta3Spaceson2");
            // The minas1 bundle is used in this file only for these two sound prefabs.
            ItemManager.PrefabManager.RegisterPrefab(ItemManager.PrefabManager.RegisterAssetBundle("minas1", "assets"), "sfx_golpemetal1");
            ItemManager.PrefabManager.RegisterPrefab(ItemManager.PrefabManager.RegisterAssetBundle("minas1", "assets"), "sfx_golpecristal");

            // Runs after every BuildPiece and prefab registration above and before any Harmony
            // patch is applied.
            Especialitems.Register();
            // Minas.Register follows Especialitems.Register in the same slot, still before
            // patching.
            Minas.Register();

            #endregion

            // The executing assembly is this mod's own DLL, so PatchAll applies every
            // [HarmonyPatch] class compiled into it.
            Assembly assembly = Assembly.GetExecutingAssembly();
            _harmony.PatchAll(assembly);
            // After the attribute-driven patches, three classes install their patches by hand on
            // the same Harmony instance.
            BuildCategoryLocalization.Install(_harmony);
            // The dual-muzzle and burst-fire classes already received turret prefabs through
            // Attach earlier in Awake; their Install calls come only here.
            ImperialTurretDualMuzzleSupport.Install(_harmony);
            TurretBurstFireSupport.Install(_harmony);
            // The watcher starts after all registration and binding, so no watcher-driven reload
            // can happen earlier in Awake.
            SetupWatcher();
            // The one write of the config file in Awake, covering the lock entry and everything
            // bound while saving on set was off.
            Config.Save();
            // Saving on set is switched back on only if it was on at the start; if it was off, it
            // was never changed.
            if (originalSaveSetting)
            {
                Config.SaveOnConfigSet = originalSaveSetting;
            }
        }
        /// <summary>
        /// Called by Unity when the plugin's object is destroyed.
        /// </summary>
        private void OnDestroy()
        {
            // Writes the current values once without reloading, with saving on set held off around
            // the write.
            SaveWithRespectToConfigSet();
            // Null-conditional because _watcher is still null if Awake stopped before
            // SetupWatcher.
            _watcher?.Dispose();
        }

        /// <summary>
        /// Watches only files named ConfigFileName under BepInEx's config folder and sends change,
        /// create and rename events to ReadConfigValues.
        /// </summary>
        private void SetupWatcher()
        {
            FileSystemWatcher watcher = new FileSystemWatcher(BepInEx.Paths.ConfigPath, ConfigFileName);
            // Changed, Created and Renamed all use the same handler; a rename passes
            // RenamedEventArgs, which ReadConfigValues takes as plain FileSystemEventArgs.
            watcher.Changed += ReadConfigValues;
            watcher.Created += ReadConfigValues;
            watcher.Renamed += ReadConfigValues;
            // Subfolders are watched too, so a file with the same name in a subfolder also raises
            // events; ReadConfigValues still checks only the top-level ConfigFileFullPath.
            watcher.IncludeSubdirectories = true;
            // BepInEx's ThreadingHelper synchronizing object delivers the watcher's events through
            // BepInEx's main-thread helper rather than on a thread-pool thread, so Config is
            // touched from that thread.
            watcher.SynchronizingObject = ThreadingHelper.SynchronizingObject;
            // Events start only after the filter, handlers and synchronizing object are in place.
            watcher.EnableRaisingEvents = true;
            _watcher = watcher;
        }

        /// <summary>
        /// Handles a watcher event. A gate drops events within one second of the last reload; under
        /// the lock, a missing file is logged and skipped; otherwise the file is reloaded and saved
        /// back, any error is logged, and the start time is stored.
        /// </summary>
        private void ReadConfigValues(object sender, FileSystemEventArgs e)
        {
            // Captured once and later stored as the last reload time, so the one-second window is
            // measured from the start of this call, not from its end.
            DateTime now = DateTime.Now;
            // Plain tick difference: with the default _lastConfigReloadTime of zero ticks, the
            // first event gives a gap of the full current tick count.
            long timeSinceLastReload = now.Ticks - _lastConfigReloadTime.Ticks;
            // Example: events at 0.0 s and 0.3 s. The first passes; the second has a gap of
            // 3,000,000 ticks, below 10,000,000, and returns here. The check runs before the lock
            // is taken.
            if (timeSinceLastReload < RELOAD_DELAY) return;
            lock (_reloadLock)
            {
                // Checks the exact top-level path; a missing file returns without updating
                // _lastConfigReloadTime, so the next event is not held back.
                if (!File.Exists(ConfigFileFullPath))
                {
                    JalvozoLogger.LogWarning("Config file does not exist. Skipping reload.");
                    return;
                }

                // Errors from reloading or saving are caught so that a bad file does not throw out
                // of the watcher callback.
                try
                {
                    JalvozoLogger.LogDebug("Reloading configuration...");
                    // Reload reads the file into the bound entries and Save writes them back. That
                    // write raises another watcher event, which the gate drops if it arrives
                    // within one second of this call's start.
                    SaveWithRespectToConfigSet(true);
                    JalvozoLogger.LogInfo("Configuration reload complete.");
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged; execution continues and
                    // _lastConfigReloadTime is still updated below.
                    JalvozoLogger.LogError($"Error reloading configuration: {ex.Message}");
                }
            }

            // Set for a completed reload or a caught error alike, but not when the file was
            // missing.
            _lastConfigReloadTime = now;
        }

        /// <summary>
        /// With reload false (from OnDestroy) it only saves; with reload true (from the watcher) it
        /// first re-reads the file.
        /// </summary>
        private void SaveWithRespectToConfigSet(bool reload = false)
        {
            // Remembered so the setting can be restored after the save.
            bool originalSaveSetting = Config.SaveOnConfigSet;

            // Keeps Reload from writing the file after each entry it updates, so the file is
            // written only by the Save below.
            Config.SaveOnConfigSet = false;

            if (reload) Config.Reload();

            // One write of all current values, whether or not a reload came first.
            Config.Save();

            // As in Awake, the setting is put back only if it was on before; if it was off, it was
            // never changed.
            if (originalSaveSetting)
            {
                Config.SaveOnConfigSet = originalSaveSetting;
            }
        }
        /// <summary>
        /// Binds a setting and registers it with ConfigSync in one step. synchronizedSetting
        /// defaults to true, so a caller that omits it gets a server-synced entry.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool synchronizedSetting = true)
        {
            // The description text is rebuilt with a sync marker while AcceptableValues and Tags
            // are carried over unchanged, so any range or tag in the caller's description
            // survives. Example: the lock entry's text ends "...server admins only. [Synced with
            // Server]".
            ConfigDescription extendedDescription =
                new ConfigDescription(
                    description.Description +
                    (synchronizedSetting ? " [Synced with Server]" : " [Not Synced with Server]"),
                    description.AcceptableValues, description.Tags);
            // Binds under the given section and key with the given default; a value already stored
            // in the file for that key takes the place of the default.
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, extendedDescription);

            // Adds the bound entry to the shared ConfigSync, which returns its wrapper for the
            // entry.
            SyncedConfigEntry<T> syncedConfigEntry = ConfigSync.AddConfigEntry(configEntry);
            // With false, ServerSync leaves the entry local and the description shows " [Not
            // Synced with Server]"; with true, the server's value is synced to clients.
            syncedConfigEntry.SynchronizedConfig = synchronizedSetting;

            // Returns the BepInEx entry, not the ServerSync wrapper, so callers read values
            // through the normal ConfigEntry.
            return configEntry;
        }

        /// <summary>
        /// Wraps the text in a ConfigDescription with no acceptable values or tags and forwards to
        /// the overload above; the lock entry in Awake comes through here.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, string description, bool synchronizedSetting = true) => config(group, name, value, new ConfigDescription(description), synchronizedSetting);

        /// <summary>
        /// Holds display hints in the shape that the ConfigurationManager plugin reads by field
        /// name when an instance is put into an entry's description tags; a null field leaves that
        /// plugin's default for it.
        /// </summary>
        private class ConfigurationManagerAttributes
        {
            /// <summary>
            /// The fields are only ever set through object initializers, so [UsedImplicitly] keeps
            /// code analysis from reporting them as never assigned.
            /// </summary>
            [UsedImplicitly] public int? Order = null;
            [UsedImplicitly] public bool? Browsable = null;
            [UsedImplicitly] public string? Category = null;
            [UsedImplicitly] public Action<ConfigEntryBase>? CustomDrawer = null;
        }

        /// <summary>
        /// Acceptable-value descriptor for KeyboardShortcut entries that accepts every value; its
        /// one effect is the list of supported key codes written into the entry's file comment.
        /// </summary>
        class AcceptableShortcuts : AcceptableValueBase
        {
            /// <summary>
            /// Ties the descriptor to the KeyboardShortcut type, the type it describes.
            /// </summary>
            public AcceptableShortcuts() : base(typeof(KeyboardShortcut))
            {
            }

            /// <summary>
            /// Returns the value unchanged, so nothing is ever clamped.
            /// </summary>
            public override object Clamp(object value) => value;
            /// <summary>
            /// Every value counts as valid, so this descriptor never rejects input.
            /// </summary>
            public override bool IsValid(object value) => true;
            /// <summary>
            /// The file comment is "# Acceptable values: " followed by every key code UnityInput
            /// currently reports, joined by commas.
            /// </summary>
            public override string ToDescriptionString() => "# Acceptable values: " + string.Join(", ", UnityInput.Current.SupportedKeyCodes);
        }
        

            /// <summary>
            /// Two-state type for the lock entry in Awake; BepInEx writes it to the file by name,
            /// as On or Off.
            /// </summary>
            public enum Toggle
            {
                /// <summary>
                /// The explicit values give On the underlying value 1 and Off the value 0, the same
                /// numbers true and false would have.
                /// </summary>
                On = 1,
                Off = 0
            }
    }
}

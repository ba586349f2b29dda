/*
 * Creates 45 items from three asset bundles and then sets up smelting for three of them. Register
 * builds each item from a prefab in coinsrepublic, items1 or minas1. It gives each one English and
 * Spanish names and descriptions, and gives the bronze credit a trader offer. Only the three
 * credit items call Snapshot. Once all items exist, the gold, scrap and beskar ingot objects go to
 * FundicionMinerales.Register. The ores that feed them are named there by prefab string, not by
 * the objects built here.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Jalvozo
{
    /// <summary>
    /// Holds no fields and keeps no record of having run, so each call to Register constructs all
    /// 45 items again.
    /// </summary>
    internal class Especialitems
    {
        /// <summary>
        /// Works top to bottom in bundle order: three credits, eight items1 items, thirty-four
        /// minas1 items, then the conversions. The conversions are the only step that uses objects
        /// created earlier in the method.
        /// </summary>
        public static void Register()
        {
            // The first argument selects the asset bundle and the second the prefab inside it; the
            // third is the folder argument, assets for every item here. The prefab string is the
            // item's internal name, so it has to match the object in the bundle exactly, and it is
            // the name other code, such as the conversion inputs, refers to.
            var coinsrepublic = new ItemManager.Item("coinsrepublic", "CreditobancarioBronce", "assets");

            // Name and Description each take one string per language, and the game shows the
            // string for the player's chosen language. When text changes, both languages need the
            // same edit.
            coinsrepublic.Name.English("Bronze Credit");
            coinsrepublic.Name.Spanish("Crédito de bronce");

            // The English and Spanish descriptions are separate literals with no link between
            // them, so an edit to one is not carried to the other.
            coinsrepublic.Description.English("A basic bronze coin used as currency in the mod's economy.");
            coinsrepublic.Description.Spanish("Una moneda básica de bronce utilizada como divisa en la economía del mod.");

            // Price is in the game's coins and pays for one whole stack; in this method only the
            // bronze credit gets trader settings, and it is sold by Haldor.
            coinsrepublic.Trade.Price = 100;
            // With Price 100 and Stack 10, one purchase costs 100 coins and gives 10 bronze
            // credits, so each credit costs 10 coins; raising Stack without raising Price makes
            // each credit cheaper.
            coinsrepublic.Trade.Stack = 10;
            // The offer is listed only while the world has the defeated_gdking global key, which
            // the game sets when The Elder is killed; before that, Haldor does not show the
            // credit.
            coinsrepublic.Trade.RequiredGlobalKey = "defeated_gdking";
            coinsrepublic.Trade.Trader = ItemManager.Trader.Haldor;

            // Snapshot renders the inventory icon from the prefab's model after the texts and
            // trade data are set. Only the three credits request it here, so every other item in
            // this method keeps the icon already stored on its prefab.
            coinsrepublic.Snapshot();
            // Silver credit from the same bundle; it gets names, descriptions and an icon but no
            // Trade block, so no trader offer is created for it by this code.
            var coinsrepublic2 = new ItemManager.Item("coinsrepublic", "CreditobancarioPlata", "assets");

            coinsrepublic2.Name.English("Silver Credit");
            coinsrepublic2.Name.Spanish("Crédito de plata");

            coinsrepublic2.Description.English("A mid-value silver coin accepted at workstations and for advanced trades.");
            coinsrepublic2.Description.Spanish("Una moneda de plata de valor medio, aceptada en estaciones de trabajo y comercios avanzados.");


            coinsrepublic2.Snapshot();
            // Gold credit, built like the silver one and likewise without a trader offer; its
            // prefab name Creditobancariooro ends in lowercase unlike the other two and must stay
            // spelled as in the bundle.
            var coinsrepublic3 = new ItemManager.Item("coinsrepublic", "Creditobancariooro", "assets");

            coinsrepublic3.Name.English("Gold Credit");
            coinsrepublic3.Name.Spanish("Crédito de oro");

            coinsrepublic3.Description.English("A high-value gold coin needed for elite transactions and items.");
            coinsrepublic3.Description.Spanish("Una moneda de oro de gran valor, necesaria para transacciones y objetos de élite.");



            coinsrepublic3.Snapshot();
            // First of eight items from the items1 bundle. From here to the end, no item sets
            // trade data or calls Snapshot, so each one is registered with its texts only.
            var items1 = new ItemManager.Item("items1", "bebida", "assets");

            // Blue Milk comes from the prefab bebida; nothing in this method gives it any effect
            // beyond its name and description.
            items1.Name.English("Blue Milk");
            items1.Name.Spanish("Leche azul");

            items1.Description.English("Produced by banthas, giant woolly mammals native to the desert planet Tatooine. A creamy, sweet, and refreshing drink.");
            items1.Description.Spanish("Es producida por las banthas, unos mamuts gigantes peludos nativos del planeta desértico Tatooine. Una bebida cremosa, dulce y refrescante.");

          

        


            // Seven ship hulls follow, nave1cascara to nave7cascara on locals items2 to items8.
            // They share one English and one Spanish description and differ only in prefab name
            // and the Roman numeral in their names.
            ItemManager.Item items2 = new ItemManager.Item("items1", "nave1cascara", "assets");

            items2.Name.English("Ship Hull I");
            items2.Name.Spanish("Carcasa de nave I");

            items2.Description.English("This is only scrap. If you are creative, it may be useful.");
            items2.Description.Spanish("Esto es solo chatarra. Si eres creativo, te servirá.");

           

          
            // None of the hull locals is read again after its four text calls.
            ItemManager.Item items3 = new ItemManager.Item("items1", "nave2cascara", "assets");

            items3.Name.English("Ship Hull II");
            items3.Name.Spanish("Carcasa de nave II");

            items3.Description.English("This is only scrap. If you are creative, it may be useful.");
            items3.Description.Spanish("Esto es solo chatarra. Si eres creativo, te servirá.");

           

            // Each hull repeats the same four text calls, so a change to the shared wording has to
            // be made in all seven blocks and in both languages.
            ItemManager.Item items4 = new ItemManager.Item("items1", "nave3cascara", "assets");

            items4.Name.English("Ship Hull III");
            items4.Name.Spanish("Carcasa de nave III");

            items4.Description.English("This is only scrap. If you are creative, it may be useful.");
            items4.Description.Spanish("Esto es solo chatarra. Si eres creativo, te servirá.");

            
            ItemManager.Item items5 = new ItemManager.Item("items1", "nave4cascara", "assets");

            items5.Name.English("Ship Hull IV");
            items5.Name.Spanish("Carcasa de nave IV");

            items5.Description.English("This is only scrap. If you are creative, it may be useful.");
            items5.Description.Spanish("Esto es solo chatarra. Si eres creativo, te servirá.");

            
            ItemManager.Item items6 = new ItemManager.Item("items1", "nave5cascara", "assets");

            items6.Name.English("Ship Hull V");
            items6.Name.Spanish("Carcasa de nave V");

            items6.Description.English("This is only scrap. If you are creative, it may be useful.");
            items6.Description.Spanish("Esto es solo chatarra. Si eres creativo, te servirá.");

          
            ItemManager.Item items7 = new ItemManager.Item("items1", "nave6cascara", "assets");

            items7.Name.English("Ship Hull VI");
            items7.Name.Spanish("Carcasa de nave VI");

            items7.Description.English("This is only scrap. If you are creative, it may be useful.");
            items7.Description.Spanish("Esto es solo chatarra. Si eres creativo, te servirá.");

            
            // Last items1 item; the next block switches to the minas1 bundle.
            ItemManager.Item items8 = new ItemManager.Item("items1", "nave7cascara", "assets");

            items8.Name.English("Ship Hull VII");
            items8.Name.Spanish("Carcasa de nave VII");

            items8.Description.English("This is only scrap. If you are creative, it may be useful.");
            items8.Description.Spanish("Esto es solo chatarra. Si eres creativo, te servirá.");

          


            // First of 34 items from the minas1 bundle on locals minas1 to minas34. In order,
            // these are four power cells, three cable bundles, four circuits, ten crystals, three
            // ingots, seven engines and three ores.
            ItemManager.Item minas1 = new ItemManager.Item("minas1", "Bateria1", "assets");

            minas1.Name.English("Power Cell I");
            minas1.Name.Spanish("Batería de energía I");

            minas1.Description.English("A technological power cell recovered from advanced machinery and starship systems.");
            minas1.Description.Spanish("Una batería tecnológica recuperada de maquinaria avanzada y sistemas de naves.");


            // =========================
            // minas1.Bateria2
            // =========================

            ItemManager.Item minas2 = new ItemManager.Item("minas1", "Bateria2", "assets");

            minas2.Name.English("Power Cell II");
            minas2.Name.Spanish("Batería de energía II");

            // Shared power cell text, repeated word for word for all four tiers in each language.
            minas2.Description.English("A technological power cell recovered from advanced machinery and starship systems.");
            minas2.Description.Spanish("Una batería tecnológica recuperada de maquinaria avanzada y sistemas de naves.");



            // =========================
            // minas1.Bateria3
            // =========================

            ItemManager.Item minas3 = new ItemManager.Item("minas1", "Bateria3", "assets");

            minas3.Name.English("Power Cell III");
            minas3.Name.Spanish("Batería de energía III");

            minas3.Description.English("A technological power cell recovered from advanced machinery and starship systems.");
            minas3.Description.Spanish("Una batería tecnológica recuperada de maquinaria avanzada y sistemas de naves.");


            // =========================
            // minas1.Bateria4
            // =========================

            ItemManager.Item minas4 = new ItemManager.Item("minas1", "Bateria4", "assets");

            minas4.Name.English("Power Cell IV");
            minas4.Name.Spanish("Batería de energía IV");

            minas4.Description.English("A technological power cell recovered from advanced machinery and starship systems.");
            minas4.Description.Spanish("Una batería tecnológica recuperada de maquinaria avanzada y sistemas de naves.");


           
            // =========================
            // minas1.Cables1
            // =========================

            ItemManager.Item minas5 = new ItemManager.Item("minas1", "Cables1", "assets");

            // From here the local number runs ahead of the prefab number: Cables1 to Cables3 are
            // minas5 to minas7. To match an item to its bundle object, search by prefab name, not
            // by local.
            minas5.Name.English("Salvaged Cable Bundle I");
            minas5.Name.Spanish("Conjunto de cables recuperados I");

            minas5.Description.English("A bundle of recovered electrical cables useful for repairs, machinery, and technological construction.");
            minas5.Description.Spanish("Un conjunto de cables eléctricos recuperados, útil para reparaciones, maquinaria y construcciones tecnológicas.");


            // =========================
            // minas1.Cables2
            // =========================

            ItemManager.Item minas6 = new ItemManager.Item("minas1", "Cables2", "assets");

            minas6.Name.English("Salvaged Cable Bundle II");
            minas6.Name.Spanish("Conjunto de cables recuperados II");

            minas6.Description.English("A bundle of recovered electrical cables useful for repairs, machinery, and technological construction.");
            minas6.Description.Spanish("Un conjunto de cables eléctricos recuperados, útil para reparaciones, maquinaria y construcciones tecnológicas.");


            // =========================
            // minas1.Cables3
            // =========================

            ItemManager.Item minas7 = new ItemManager.Item("minas1", "Cables3", "assets");

            minas7.Name.English("Salvaged Cable Bundle III");
            minas7.Name.Spanish("Conjunto de cables recuperados III");

            minas7.Description.English("A bundle of recovered electrical cables useful for repairs, machinery, and technological construction.");
            minas7.Description.Spanish("Un conjunto de cables eléctricos recuperados, útil para reparaciones, maquinaria y construcciones tecnológicas.");


            // =========================
            // minas1.Circuito1
            // =========================

            ItemManager.Item minas8 = new ItemManager.Item("minas1", "Circuito1", "assets");

            minas8.Name.English("Electronic Circuit I");
            minas8.Name.Spanish("Circuito electrónico I");

            minas8.Description.English("An electronic circuit salvaged from advanced equipment and technological devices.");
            minas8.Description.Spanish("Un circuito electrónico recuperado de equipos avanzados y dispositivos tecnológicos.");


            // =========================
            // minas1.Circuito2
            // =========================

            ItemManager.Item minas9 = new ItemManager.Item("minas1", "Circuito2", "assets");

            minas9.Name.English("Electronic Circuit II");
            minas9.Name.Spanish("Circuito electrónico II");

            minas9.Description.English("An electronic circuit salvaged from advanced equipment and technological devices.");
            minas9.Description.Spanish("Un circuito electrónico recuperado de equipos avanzados y dispositivos tecnológicos.");


            // =========================
            // minas1.Circuito3
            // =========================

            ItemManager.Item minas10 = new ItemManager.Item("minas1", "Circuito3", "assets");

            minas10.Name.English("Electronic Circuit III");
            minas10.Name.Spanish("Circuito electrónico III");

            minas10.Description.English("An electronic circuit salvaged from advanced equipment and technological devices.");
            minas10.Description.Spanish("Un circuito electrónico recuperado de equipos avanzados y dispositivos tecnológicos.");


            // =========================
            // minas1.Circuito4
            // =========================

            ItemManager.Item minas11 = new ItemManager.Item("minas1", "Circuito4", "assets");

            minas11.Name.English("Electronic Circuit IV");
            minas11.Name.Spanish("Circuito electrónico IV");

            minas11.Description.English("An electronic circuit salvaged from advanced equipment and technological devices.");
            minas11.Description.Spanish("Un circuito electrónico recuperado de equipos avanzados y dispositivos tecnológicos.");




            // =========================
            // minas1.Cista_Item1
            // =========================
            ItemManager.Item minas12 = new ItemManager.Item("minas1", "Cista_Item1", "assets");
            // Ten crystals, Cista_Item1 to Cista_Item10 on minas12 to minas21. The colour exists
            // only in the Name and Description text, so the prefab number does not tell which
            // colour an item is.
            minas12.Name.English("White Crystal");
            minas12.Name.Spanish("Cristal Blanco");

            minas12.Description.English("A pure and brilliant white crystal. Its origin and properties are unknown, but it seems to contain a small amount of energy within.");
            minas12.Description.Spanish("Un cristal blanco de apariencia pura y brillante. Su origen y propiedades son desconocidos, pero parece contener una pequeña cantidad de energía en su interior.");

            // =========================
            // minas1.Cista_Item2
            // =========================
            ItemManager.Item minas13 = new ItemManager.Item("minas1", "Cista_Item2", "assets");
            minas13.Name.English("Black Crystal");
            minas13.Name.Spanish("Cristal Negro");

            minas13.Description.English("A completely opaque black crystal surrounded by a faint white glow. Its surface seems to absorb light, as if it contained a small fragment of dark matter within.");
            minas13.Description.Spanish("Un cristal negro y completamente opaco, rodeado por un tenue resplandor blanco. Su superficie parece absorber la luz, como si contuviera una pequeña porción de materia oscura en su interior.");

            // =========================
            // minas1.Cista_Item3
            // =========================
            ItemManager.Item minas14 = new ItemManager.Item("minas1", "Cista_Item3", "assets");
            // Red, blue, yellow, pink, purple and green use the same sentence with only the colour
            // word changed, in both languages; white, black, aqua and rainbow have their own
            // wording.
            minas14.Name.English("Red Crystal");
            minas14.Name.Spanish("Cristal Rojo");

            minas14.Description.English("A mysterious red crystal. Its origin and properties are unknown, but it seems to contain a small amount of energy within.");
            minas14.Description.Spanish("Un cristal rojo. Su origen y propiedades son desconocidos, pero parece contener una pequeña cantidad de energía en su interior.");

            // =========================
            // minas1.Cista_Item4
            // =========================
            ItemManager.Item minas15 = new ItemManager.Item("minas1", "Cista_Item4", "assets");
            minas15.Name.English("Blue Crystal");
            minas15.Name.Spanish("Cristal Azul");

            minas15.Description.English("A mysterious blue crystal. Its origin and properties are unknown, but it seems to contain a small amount of energy within.");
            minas15.Description.Spanish("Un cristal azul. Su origen y propiedades son desconocidos, pero parece contener una pequeña cantidad de energía en su interior.");

            // =========================
            // minas1.Cista_Item5
            // =========================
            ItemManager.Item minas16 = new ItemManager.Item("minas1", "Cista_Item5", "assets");
            minas16.Name.English("Yellow Crystal");
            minas16.Name.Spanish("Cristal Amarillo");

            minas16.Description.English("A mysterious yellow crystal. Its origin and properties are unknown, but it seems to contain a small amount of energy within.");
            minas16.Description.Spanish("Un cristal amarillo. Su origen y propiedades son desconocidos, pero parece contener una pequeña cantidad de energía en su interior.");

            // =========================
            // minas1.Cista_Item6
            // =========================
            ItemManager.Item minas17 = new ItemManager.Item("minas1", "Cista_Item6", "assets");
            minas17.Name.English("Pink Crystal");
            minas17.Name.Spanish("Cristal Rosa");

            minas17.Description.English("A mysterious pink crystal. Its origin and properties are unknown, but it seems to contain a small amount of energy within.");
            minas17.Description.Spanish("Un cristal rosa. Su origen y propiedades son desconocidos, pero parece contener una pequeña cantidad de energía en su interior.");

            // =========================
            // minas1.Cista_Item7
            // =========================
            ItemManager.Item minas18 = new ItemManager.Item("minas1", "Cista_Item7", "assets");
            minas18.Name.English("Purple Crystal");
            minas18.Name.Spanish("Cristal Morado");

            minas18.Description.English("A mysterious purple crystal. Its origin and properties are unknown, but it seems to contain a small amount of energy within.");
            minas18.Description.Spanish("Un cristal morado. Su origen y propiedades son desconocidos, pero parece contener una pequeña cantidad de energía en su interior.");

            // =========================
            // minas1.Cista_Item8
            // =========================
            ItemManager.Item minas19 = new ItemManager.Item("minas1", "Cista_Item8", "assets");
            minas19.Name.English("Aqua Crystal");
            minas19.Name.Spanish("Cristal Aqua");

            minas19.Description.English("An aqua-colored crystal that emits a soft bluish glow. Living, pure energy seems to flow slowly within it as if it had a life of its own. It is said to contain a magical essence capable of empowering spells and awakening ancient forces. A rare crystal valued by those who recognize the power sleeping inside it.");
            minas19.Description.Spanish("Un cristal de color aqua que emite un suave resplandor azulado. En su interior fluye una energía viva y pura, que se mueve lentamente como si tuviera vida propia. Se dice que contiene una esencia mágica capaz de alimentar hechizos y despertar antiguas fuerzas. Es un cristal poco común, apreciado por quienes saben reconocer el poder que duerme en su interior.");

            // =========================
            // minas1.Cista_Item9
            // =========================
            ItemManager.Item minas20 = new ItemManager.Item("minas1", "Cista_Item9", "assets");
            // Cista_Item9 is the rainbow crystal; the green one, Cista_Item10, comes after it.
            minas20.Name.English("Rainbow Crystal");
            minas20.Name.Spanish("Cristal Arcoíris");

            minas20.Description.English("A crystal of extraordinary beauty that reflects every color of the rainbow within. Its hues constantly shift with the light, as if a fragment of magic had been trapped inside its facets. It is said to be extremely rare and capable of holding different forms of energy in perfect harmony.");
            minas20.Description.Spanish("Un cristal de belleza extraordinaria que refleja todos los colores del arcoíris en su interior. Sus tonalidades cambian constantemente con la luz, como si guardara un pequeño fragmento de magia atrapado en sus facetas. Se dice que es un cristal extremadamente raro, capaz de contener diferentes tipos de energía en perfecta armonía.");

            // =========================
            // minas1.Cista_Item10
            // =========================
            ItemManager.Item minas21 = new ItemManager.Item("minas1", "Cista_Item10", "assets");
            // Green follows the short pattern shared with red to purple; its Spanish text drops
            // the word for mysterious, as the other short ones do.
            minas21.Name.English("Green Crystal");
            minas21.Name.Spanish("Cristal Verde");

            minas21.Description.English("A mysterious green crystal. Its origin and properties are unknown, but it seems to contain a small amount of energy within.");
            minas21.Description.Spanish("Un cristal verde. Su origen y propiedades son desconocidos, pero parece contener una pequeña cantidad de energía en su interior.");


            // =========================
            // minas1.Lingot_beskar
            // =========================

            ItemManager.Item minas22 = new ItemManager.Item("minas1", "Lingot_beskar", "assets");

            // minas22 is the beskar output passed to FundicionMinerales at the end, as are minas23
            // and minas24 below. These three are the only locals read after creation, so they must
            // exist before that call.
            minas22.Name.English("Beskar Ingot");
            minas22.Name.Spanish("Lingote de beskar");

            minas22.Description.English("A refined ingot of beskar, an exceptionally resistant metal used for elite equipment and advanced construction.");
            minas22.Description.Spanish("Un lingote refinado de beskar, un metal excepcionalmente resistente utilizado en equipamiento de élite y construcciones avanzadas.");
         


            // =========================
            // minas1.Lingot_Chatarra
            // =========================

            ItemManager.Item minas23 = new ItemManager.Item("minas1", "Lingot_Chatarra", "assets");

            // Scrap ingot, produced from Ore_chatarra in both the Smelter and the Blast Furnace.
            minas23.Name.English("Scrap Metal Ingot");
            minas23.Name.Spanish("Lingote de metal reciclado");

            minas23.Description.English("A compact ingot produced from recovered scrap metal, ready to be reused in construction and crafting.");
            minas23.Description.Spanish("Un lingote compacto producido a partir de chatarra recuperada, listo para reutilizarse en construcción y fabricación.");


            // =========================
            // minas1.Lingot_Oro
            // =========================

            ItemManager.Item minas24 = new ItemManager.Item("minas1", "Lingot_Oro", "assets");

            // Gold ingot, produced from Ore_Oro in both the Smelter and the Blast Furnace.
            minas24.Name.English("Gold Ingot");
            minas24.Name.Spanish("Lingote de oro");

            minas24.Description.English("A refined gold ingot valued for trade, technology, and specialized crafting.");
            minas24.Description.Spanish("Un lingote de oro refinado, valioso para el comercio, la tecnología y la fabricación especializada.");



            // =========================
            // minas1.Nave1motor
            // =========================

            ItemManager.Item minas25 = new ItemManager.Item("minas1", "Nave1motor", "assets");

            // Seven engines on minas25 to minas31 share one description. Their prefab names are
            // Nave1motor, Nave1motor2 and then Nave3motor to Nave7motor, so Engine II is
            // Nave1motor2, and the strings must stay as the bundle spells them.
            minas25.Name.English("Starship Engine I");
            minas25.Name.Spanish("Motor de nave I");

            minas25.Description.English("A recovered starship engine component. Damaged, but still valuable for repairs and technological projects.");
            minas25.Description.Spanish("Un componente recuperado de motor de nave. Está dañado, pero sigue siendo valioso para reparaciones y proyectos tecnológicos.");


            // =========================
            // minas1.Nave1motor2
            // =========================

            ItemManager.Item minas26 = new ItemManager.Item("minas1", "Nave1motor2", "assets");

            // Engine II uses prefab Nave1motor2; the tier shown to players comes only from the
            // Name text.
            minas26.Name.English("Starship Engine II");
            minas26.Name.Spanish("Motor de nave II");

            minas26.Description.English("A recovered starship engine component. Damaged, but still valuable for repairs and technological projects.");
            minas26.Description.Spanish("Un componente recuperado de motor de nave. Está dañado, pero sigue siendo valioso para reparaciones y proyectos tecnológicos.");


            // =========================
            // minas1.Nave3motor
            // =========================

            ItemManager.Item minas27 = new ItemManager.Item("minas1", "Nave3motor", "assets");

            minas27.Name.English("Starship Engine III");
            minas27.Name.Spanish("Motor de nave III");

            minas27.Description.English("A recovered starship engine component. Damaged, but still valuable for repairs and technological projects.");
            minas27.Description.Spanish("Un componente recuperado de motor de nave. Está dañado, pero sigue siendo valioso para reparaciones y proyectos tecnológicos.");


            // =========================
            // minas1.Nave4motor
            // =========================

            ItemManager.Item minas28 = new ItemManager.Item("minas1", "Nave4motor", "assets");

            minas28.Name.English("Starship Engine IV");
            minas28.Name.Spanish("Motor de nave IV");

            minas28.Description.English("A recovered starship engine component. Damaged, but still valuable for repairs and technological projects.");
            minas28.Description.Spanish("Un componente recuperado de motor de nave. Está dañado, pero sigue siendo valioso para reparaciones y proyectos tecnológicos.");


            // =========================
            // minas1.Nave5motor
            // =========================

            ItemManager.Item minas29 = new ItemManager.Item("minas1", "Nave5motor", "assets");

            minas29.Name.English("Starship Engine V");
            minas29.Name.Spanish("Motor de nave V");

            minas29.Description.English("A recovered starship engine component. Damaged, but still valuable for repairs and technological projects.");
            minas29.Description.Spanish("Un componente recuperado de motor de nave. Está dañado, pero sigue siendo valioso para reparaciones y proyectos tecnológicos.");


            // =========================
            // minas1.Nave6motor
            // =========================

            ItemManager.Item minas30 = new ItemManager.Item("minas1", "Nave6motor", "assets");

            minas30.Name.English("Starship Engine VI");
            minas30.Name.Spanish("Motor de nave VI");

            minas30.Description.English("A recovered starship engine component. Damaged, but still valuable for repairs and technological projects.");
            minas30.Description.Spanish("Un componente recuperado de motor de nave. Está dañado, pero sigue siendo valioso para reparaciones y proyectos tecnológicos.");


            // =========================
            // minas1.Nave7motor
            // =========================

            ItemManager.Item minas31 = new ItemManager.Item("minas1", "Nave7motor", "assets");

            minas31.Name.English("Starship Engine VII");
            minas31.Name.Spanish("Motor de nave VII");

            minas31.Description.English("A recovered starship engine component. Damaged, but still valuable for repairs and technological projects.");
            minas31.Description.Spanish("Un componente recuperado de motor de nave. Está dañado, pero sigue siendo valioso para reparaciones y proyectos tecnológicos.");


            // =========================
            // minas1.Ore_beskar
            // =========================

            ItemManager.Item minas32 = new ItemManager.Item("minas1", "Ore_beskar", "assets");

            // The three ores are never passed as objects. FundicionMinerales names them by prefab
            // string (Ore_beskar, Ore_chatarra, Ore_Oro), so changing any of these prefab names
            // also means changing the matching Input there.
            minas32.Name.English("Beskar Ore");
            minas32.Name.Spanish("Mineral de beskar");

            // Beskar ore is given only a Blast Furnace conversion; no Smelter conversion takes it.
            minas32.Description.English("Raw beskar-bearing ore extracted from rare mineral deposits.");
            minas32.Description.Spanish("Mineral en bruto que contiene beskar, extraído de depósitos minerales poco comunes.");



            // =========================
            // minas1.Ore_chatarra
            // =========================

            ItemManager.Item minas33 = new ItemManager.Item("minas1", "Ore_chatarra", "assets");

            // Scrap metal ore is the Ore_chatarra input used by both scrap conversions.
            minas33.Name.English("Scrap Metal");
            minas33.Name.Spanish("Chatarra metálica");

            minas33.Description.English("A mass of recovered metal fragments that can be processed and reused.");
            minas33.Description.Spanish("Una masa de fragmentos metálicos recuperados que puede procesarse y reutilizarse.");


            // =========================
            // minas1.Ore_Oro
            // =========================

            ItemManager.Item minas34 = new ItemManager.Item("minas1", "Ore_Oro", "assets");

            // Gold ore has a conversion in both furnaces, each producing minas24.
            minas34.Name.English("Gold Ore");
            minas34.Name.Spanish("Mineral de oro");

            minas34.Description.English("Raw gold-bearing ore extracted from mineral deposits.");
            minas34.Description.Spanish("Mineral en bruto que contiene oro, extraído de depósitos minerales.");
            

         
           
            // Called last because it needs the three ingot objects; the named arguments tie
            // minas24 to gold, minas23 to scrap and minas22 to beskar.
            FundicionMinerales.Register(Lingot_Oro: minas24, Lingot_Chatarra: minas23, Lingot_beskar: minas22);


        }
      



    }
}

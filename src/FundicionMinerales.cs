/*
 * Registers furnace conversions that turn ores into the three ingots built in Especialitems: gold
 * and scrap ore in both the Smelter and the Blast Furnace, beskar ore in the Blast Furnace only.
 * Each Conversion receives its output as an Item object and its input as a prefab name.
 */
namespace Jalvozo
{
    internal static class FundicionMinerales
    {
        public static void Register(ItemManager.Item Lingot_Oro,
                                    ItemManager.Item Lingot_Chatarra,
                                    ItemManager.Item Lingot_beskar)
        {

            // =========================
            // minas1 - Horno
            // =========================

            ItemManager.Conversion lingot_oro_horno = new ItemManager.Conversion(Lingot_Oro);
            // The input is a plain prefab name, so it must equal the ore's prefab string in
            // Especialitems exactly; the compiler does not catch a mismatch there.
            lingot_oro_horno.Input = "Ore_Oro";
            lingot_oro_horno.Piece = ItemManager.ConversionPiece.Smelter;

            ItemManager.Conversion lingot_chatarra_horno = new ItemManager.Conversion(Lingot_Chatarra);
            lingot_chatarra_horno.Input = "Ore_chatarra";
            lingot_chatarra_horno.Piece = ItemManager.ConversionPiece.Smelter;


            // =========================
            // minas1 - Alto horno
            // =========================

            ItemManager.Conversion lingot_oro_af = new ItemManager.Conversion(Lingot_Oro);
            lingot_oro_af.Input = "Ore_Oro";
            lingot_oro_af.Piece = ItemManager.ConversionPiece.BlastFurnace;

            ItemManager.Conversion lingot_chatarra_af = new ItemManager.Conversion(Lingot_Chatarra);
            lingot_chatarra_af.Input = "Ore_chatarra";
            lingot_chatarra_af.Piece = ItemManager.ConversionPiece.BlastFurnace;

            ItemManager.Conversion lingot_beskar_af = new ItemManager.Conversion(Lingot_beskar);
            lingot_beskar_af.Input = "Ore_beskar";
            lingot_beskar_af.Piece = ItemManager.ConversionPiece.BlastFurnace;
        }
    }
}

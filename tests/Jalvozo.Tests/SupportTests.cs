/*
 * Checks the support rule that house pieces from the endordeco bundle give to plain pieces from
 * the creativespacial bundle. A piece stands high above or beside a house piece. A piece with
 * nothing near it falls. When another piece lies in between, the nearest piece below decides.
 * Pieces that lose support are expected to be destroyed within 0.1 s, which Unity's == null check
 * detects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Jalvozo.Tests
{
    public class SupportTests
    {
        /// <summary>
        /// Single throws unless exactly one loaded bundle has the given name.
        /// </summary>
        private static GameObject Place(string bundle, string prefab, Vector3 position) =>
            Object.Instantiate(
                AssetBundle.GetAllLoadedAssetBundles().Single(loaded => loaded.name == bundle).LoadAsset<GameObject>(prefab),
                position, Quaternion.identity);

        private static GameObject PlaceHousePiece(Vector3 position) => Place("endordeco", "STA_Piece_BunkerEndor", position);

        private static GameObject PlacePlainPiece(Vector3 position) => Place("creativespacial", "N_PIEZA_5_1", position);

        private static void Remove(params GameObject[] placed)
        {
            foreach (GameObject piece in placed)
            {
                Object.Destroy(piece);
            }

            // Destroy is deferred to the end of the frame, so one frame is run to finish the
            // removal.
            GameLoop.Advance(0.02f);
        }

        [Fact]
        public void APieceHighAboveAHousePieceStands()
        {
            Game.Start();
            GameObject house = PlaceHousePiece(new Vector3(3000f, 0f, 0f));
            GameObject above = PlacePlainPiece(new Vector3(3000f, 20f, 0f));
            GameLoop.Advance(0.1f);

            Assert.True(house != null);
            Assert.True(above != null);

            Remove(house, above);
        }

        [Fact]
        public void AHousePieceNearbyHoldsAPieceWithNothingBelow()
        {
            Game.Start();
            GameObject house = PlaceHousePiece(new Vector3(3100f, 0f, 0f));
            // beside is 3 m over and 3 m up from the house and must stand. alone is 10 m over with
            // nothing below and must fall.
            GameObject beside = PlacePlainPiece(new Vector3(3103f, 3f, 0f));
            GameObject alone = PlacePlainPiece(new Vector3(3110f, 3f, 0f));
            GameLoop.Advance(0.1f);

            Assert.True(beside != null);
            Assert.True(alone == null);

            Remove(house, beside);
        }

        [Fact]
        public void TheNearestPieceBelowDecides()
        {
            Game.Start();
            GameObject house = PlaceHousePiece(new Vector3(3200f, 0f, 0f));
            GameObject middle = PlacePlainPiece(new Vector3(3200f, 10f, 0f));
            // In the first test a piece 20 m over a house stands. Here top rests on the plain
            // middle piece, the nearer piece below, and so it falls.
            GameObject top = PlacePlainPiece(new Vector3(3200f, 20f, 0f));
            GameLoop.Advance(0.1f);

            Assert.True(middle != null);
            Assert.True(top == null);

            // top is already destroyed, so only the two survivors are removed.
            Remove(house, middle);
        }
    }
}

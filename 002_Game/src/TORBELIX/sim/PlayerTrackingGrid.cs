/*
 * Reports to game tracking whenever the local player moves into a different 20-unit tile, and can
 * draw a heatmap decoded from a hex tracking string as a debug mesh. Tile coordinates are written
 * as two hex digits each, with a negative n written as 127 − n. OnUpdate needs OnStart to have
 * fetched the tracking component and SetLocalPlayer to have supplied a player. UseTrackingString
 * lazily creates the drawing component and a 256×256 grid, zeroes the grid, fills it from the
 * string, then rebuilds the mesh.
 */
using Game;
using Ixtarex.Engine;
using Ixtarex.Util;
using Game.Utils;
using DBGame;
using System;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using SharedComponents.UserInterface.Diagnostics.DebugRender;
using Game.Components.Sim;
using Ixtarex.Engine.Geom;
using Ixtarex.Util.Extensions;

namespace TORBELIX.sim
{
    public class PlayerTrackingGrid : Component
    {
        [Verb]
        public void UseTrackingString()
        {
            // Adding 127 turns decoded tile coordinates into grid indices, so tile 0 lands at
            // index 127 and tile −128 at −1, which fails the bounds check.
            const int positionBias = 127;

            InitializeDrawing();

            // Any exception, such as bad hex or a short trailing record, stops parsing. Records
            // already decoded stay in the grid and are still drawn.
            try
            {
                for (int i = 0; i < heatmap.GetLength(0); i++)
                {
                    for (int j = 0; j < heatmap.GetLength(1); j++)
                    {
                        heatmap[i, j] = 0;
                    }
                }

                // Each record is six hex characters: x tile, y tile and heat. For example, "8101"
                // followed by "0a" decodes x 129 → −2 → index 125, y 1 → index 128, heat 10.
                for (int i = 0; i < TrackingString.Length; i += 6)
                {
                    string tileX = TrackingString.Substring(i, 2);
                    string tileY = TrackingString.Substring(i + 2, 2);
                    string heat = TrackingString.Substring(i + 4, 2);

                    int x = FromHexString(tileX) + positionBias;
                    int y = FromHexString(tileY) + positionBias;
                    int tileHeat = ConvertNumberFromHex(heat);

                    if (!IsValidHeatPoint(x, y))
                    {
                        continue;
                    }

                    heatmap[x, y] = tileHeat;
                }
            }
            catch (Exception ex) { }

            // The mesh is cleared, refilled and then finalised in that order, so the new points
            // replace the old rather than adding to them.
            debugDraw.ClearData();
            BuildHeatMapVertices();
            debugDraw.FinaliseData();
        }

        public void SetLocalPlayer(IControllable localPlayer)
        {
            this.localPlayer = localPlayer;
        }

        public override void OnStart()
        {
            base.OnStart();

            this.gameTracking = World.GetGlobalComponent<GameTrackingComponent>();
            // Starting from int.MaxValue guarantees the first update differs from it, so the
            // player's starting tile is reported.
            this.previousTileX = Int32.MaxValue;
            this.previousTileY = Int32.MaxValue;

            LevelMetadata levelMetadata = World.GetGlobalComponent<LevelMetadata>();
            this.worldCentre = levelMetadata.MapBounds.Center.Sizzle.XZ;
        }

        public override void OnStop()
        {
            base.OnStop();

            // Dropping the player stops OnUpdate from reporting tiles after the component stops.
            SetLocalPlayer(null);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            if (localPlayer != null)
            {
                Vector3 position = localPlayer.WorldPosition;

                // Floor division puts negative positions in negative tiles: X of −0.5 falls in
                // tile −1, not 0.
                PositionToTile(position, out int tileX, out int tileY);

                if (previousTileX != tileX || previousTileY != tileY)
                {
                    gameTracking.TrackAggregateTileEntered(EncodeTileCoordinates(tileX, tileY));

                    previousTileX = tileX;
                    previousTileY = tileY;
                }
            }
        }

        private void InitializeDrawing()
        {
            if (drawingInitialized)
            {
                return;
            }

            debugDraw = GameObject.AddComponent<DebugDrawComponent>();
            debugDraw.InitDrawing("Tracking Grid");

            var position = debugDraw.debugMeshObj.WorldPosition;
            // Lifts the mesh to a height of 50, keeping its X and Z.
            debugDraw.debugMeshObj.WorldPosition = new Vector3(position.X, 50f, position.Z);

            this.heatmap = new int[HeatMapWidth, HeatMapHeight];
            this.drawingInitialized = true;
        }

        private bool IsValidHeatPoint(int x, int y)
        {
            return x >= 0 && x < HeatMapWidth && y >= 0 && y < HeatMapHeight;
        }

        private void BuildHeatMapVertices()
        {
            // Each grid cell becomes two triangles of six points. The last row and column appear
            // only as corners, giving 255×255 cells.
            for (int tileX = 0; tileX < HeatMapWidth - 1; ++tileX)
            {
                for (int tileY = 0; tileY < HeatMapHeight - 1; ++tileY)
                {
                    debugDraw.worldSpacePoints.Add(GetHeatMapPoint(tileX, tileY));
                    debugDraw.worldSpacePoints.Add(GetHeatMapPoint(tileX, tileY + 1));
                    debugDraw.worldSpacePoints.Add(GetHeatMapPoint(tileX + 1, tileY));

                    debugDraw.worldSpacePoints.Add(GetHeatMapPoint(tileX + 1, tileY));
                    debugDraw.worldSpacePoints.Add(GetHeatMapPoint(tileX, tileY + 1));
                    debugDraw.worldSpacePoints.Add(GetHeatMapPoint(tileX + 1, tileY + 1));
                }
            }
        }

        private DebugDrawComponent.DebugPoint GetHeatMapPoint(int i, int j)
        {
            // Undoes the 127 bias, so index 127 sits at world origin and each step moves one tile
            // of 20 units.
            int offsetI = -127;
            int offsetJ = -127;
            Vector3 pos = new Vector3();
            pos.X = (i + offsetI) * TileSize;
            pos.Z = (j + offsetJ) * TileSize;
            pos.Y = 0f;

            int heat = heatmap[i, j];

            var color = ColorFromHeat(heat, 50);
            // Heat is scaled against 50. Zero heat gets full transparency so empty tiles stay
            // invisible.
            color.A = heat == 0 ? (byte)0 : (byte)192;

            return new DebugDrawComponent.DebugPoint(pos, color);
        }

        private Color32 ColorFromHeat(int heat, int maxHeat)
        {
            Color32 blue = Color32.Blue;
            Color32 green = Color32.Green;
            Color32 red = Color32.Red;

            float heatFraction = GameMath.Clamp01((float)heat / (float)maxHeat);
            // The ease-out 1 − (1 − f)³ brightens low heat. Heat 25 gives 0.5, then 0.875, which
            // blends green to red at t = 0.75.
            heatFraction = InverseExponential(heatFraction);

            if (heatFraction < 0.5f)
            {
                return Blend(blue, green, heatFraction * 2f);
            }
            else
            {
                return Blend(green, red, (heatFraction - 0.5f) * 2f);
            }
        }

        private float InverseExponential(float fraction)
        {
            float inverse = 1.0f - fraction;
            return 1f - (inverse) * (inverse) * (inverse);
        }

        private Color32 Blend(Color32 colorA, Color32 colorB, float t)
        {
            // Each channel is interpolated linearly in the 0–1 range and scaled back to a byte,
            // truncating the fraction.
            byte r = (byte)(((1 - t) * (colorA.R / 255f) + (t * colorB.R / 255f)) * 255);
            byte g = (byte)(((1 - t) * (colorA.G / 255f) + (t * colorB.G / 255f)) * 255);
            byte b = (byte)(((1 - t) * (colorA.B / 255f) + (t * colorB.B / 255f)) * 255);
            byte a = (byte)(((1 - t) * (colorA.A / 255f) + (t * colorB.A / 255f)) * 255);

            return new Color32(r, g, b, a);
        }

        private int ConvertNumberFromHex(string hex)
        {
            return Convert.ToInt32(hex, 16);
        }

        private int FromHexString(string hex)
        {
            int value = ConvertNumberFromHex(hex);

            // Inverse of EncodeTileCoordinates: 128 decodes to −1 and 255 to −128.
            if (value > 127)
            {
                value = 127 - value;
            }

            return value;
        }

        private void PositionToTile(Vector3 position, out int tileX, out int tileY)
        {
            tileX = GameMath.FloorInt(position.X / TileSize);
            tileY = GameMath.FloorInt(position.Z / TileSize);
        }

        private string EncodeTileCoordinates(int x, int y)
        {
            // Negative tiles map to 128 and above: −1 becomes 128 ("80") and −2 becomes 129
            // ("81").
            int trackingXCoord = x >= 0 ? x : 127 - x;
            int trackingYCoord = y >= 0 ? y : 127 - y;

            string xAsString = trackingXCoord.ToString("x2");
            string yAsString = trackingYCoord.ToString("x2");

            return xAsString + yAsString;
        }

        public string TrackingString { get; set; } = string.Empty;

        private const int HeatMapWidth = 256;
        private const int HeatMapHeight = 256;
        private const float TileSize = 20;

        private GameTrackingComponent gameTracking;
        private IControllable localPlayer;
        private int previousTileX;
        private int previousTileY;
        private Vector2 worldCentre;
        private bool drawingInitialized;
        private int[,] heatmap;
        private DebugDrawComponent debugDraw;
    }
}

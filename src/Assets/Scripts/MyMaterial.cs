/*
 * Builds a sprite-and-color-name pair for a random color, based on the level number stored in
 * PlayerPrefs under "LoadedLevel". GetRandomMaterial first widens the random color range as the
 * level grows. It then uses the level modulo 7 to choose which run of prefabs under the Resources
 * folder "MaterialsAlpha" to load, so neighbouring levels draw different sprites for the same
 * seven color names. The chosen prefab goes to a constructor, which keeps only the sprite of its
 * SpriteRenderer. Calls share no state besides the stored level.
 */
using System;

using UnityEngine;

namespace Assets.Scripts
{
    /// <summary>
    /// Pairs a sprite with a color name; with no access modifier the class is internal to its
    /// assembly.
    /// </summary>
    class MyMaterial
    {
        /// <summary>
        /// When built by GetRandomMaterial, one of red, green, blue, yellow, purple, black or
        /// orange; stays null after the one-argument constructor.
        /// </summary>
        public string ColorName { get; set; }
        /// <summary>
        /// Captured once at construction; assigning a different sprite to the prefab's renderer
        /// afterwards does not change this property.
        /// </summary>
        public Sprite ObjectSprite { get; set; }

        /// <summary>
        /// Requires a non-null GameObject that carries a SpriteRenderer; a null prefab, such as a
        /// failed Resources.Load cast, makes this line throw. ColorName is left unset.
        /// </summary>
        public MyMaterial(GameObject baseMaterial)
        {
            this.ObjectSprite = baseMaterial.GetComponent<SpriteRenderer>().sprite;
        }

        /// <summary>
        /// Same sprite capture as the one-argument form, plus the color label; GetRandomMaterial
        /// uses only this overload.
        /// </summary>
        public MyMaterial(GameObject baseMaterial, string colorName)
        {
            this.ColorName = colorName;
            this.ObjectSprite = baseMaterial.GetComponent<SpriteRenderer>().sprite;
        }

        /// <summary>
        /// Creates a new instance on each call and loads the prefab through Resources.Load each
        /// time; the result depends only on the stored level and the random draw.
        /// </summary>
        public static MyMaterial GetRandomMaterial()
        {
            // Unity's integer Range excludes its upper bound, so this gives 0 to 3; this first
            // draw is the one kept for levels 51 and above, which no branch below matches.
            int colorIndex = UnityEngine.Random.Range(0, 4);
            // Defaults to level 1 when nothing is stored, giving the four-color range and the run
            // of prefabs starting at A.
            int loadedLevel = PlayerPrefs.GetInt("LoadedLevel", 1);

            // The color count grows by one every seven levels: levels 1–7 draw from four colors,
            // 8–14 from five, 15–21 from six and 22–50 from all seven; levels below 1 also take
            // the first branch. For example, level 9 picks an index from 0 to 4, so red through
            // purple can come up but never black or orange.
            if (loadedLevel < 8)
                colorIndex = UnityEngine.Random.Range(0, 4);
            else if (loadedLevel > 7 && loadedLevel < 15)
                colorIndex = UnityEngine.Random.Range(0, 5);
            else if (loadedLevel > 14 && loadedLevel < 22)
                colorIndex = UnityEngine.Random.Range(0, 6);
            else if (loadedLevel > 21 && loadedLevel < 51)
                colorIndex = UnityEngine.Random.Range(0, 7);

            // Level mod 7 picks the starting prefab letter, four letters after the previous case
            // (1 at A, 2 at E, 3 at I, 4 at M, 5 at Q, 6 at U, 0 at Y), wrapping from Z back to A.
            // The index-to-color order is the same in every case. Trace: level 9 gives 9 % 7 = 2,
            // and index 3 loads E plus 3 = H, labelled yellow.
            switch (loadedLevel % 7)
            {
                // Levels 1, 8, 15 and so on: indices 0–6 map to prefabs A to G; the closing else
                // repeats the index-0 choice for any other index.
                case 1:
                    if (colorIndex == 0)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/A") as GameObject, "red");
                    else if (colorIndex == 1)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/B") as GameObject, "green");
                    else if (colorIndex == 2)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/C") as GameObject, "blue");
                    else if (colorIndex == 3)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/D") as GameObject, "yellow");
                    else if (colorIndex == 4)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/E") as GameObject, "purple");
                    else if (colorIndex == 5)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/F") as GameObject, "black");
                    else if (colorIndex == 6)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/G") as GameObject, "orange");
                    else
                        return new MyMaterial(Resources.Load("MaterialsAlpha/A") as GameObject, "red");
                // Levels 2, 9, 16 and so on: prefabs E to K.
                case 2:
                    if (colorIndex == 0)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/E") as GameObject, "red");
                    else if (colorIndex == 1)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/F") as GameObject, "green");
                    else if (colorIndex == 2)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/G") as GameObject, "blue");
                    else if (colorIndex == 3)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/H") as GameObject, "yellow");
                    else if (colorIndex == 4)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/I") as GameObject, "purple");
                    else if (colorIndex == 5)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/J") as GameObject, "black");
                    else if (colorIndex == 6)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/K") as GameObject, "orange");
                    else
                        return new MyMaterial(Resources.Load("MaterialsAlpha/E") as GameObject, "red");
                case 3:
                    if (colorIndex == 0)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/I") as GameObject, "red");
                    else if (colorIndex == 1)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/J") as GameObject, "green");
                    else if (colorIndex == 2)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/K") as GameObject, "blue");
                    else if (colorIndex == 3)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/L") as GameObject, "yellow");
                    else if (colorIndex == 4)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/M") as GameObject, "purple");
                    else if (colorIndex == 5)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/N") as GameObject, "black");
                    else if (colorIndex == 6)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/O") as GameObject, "orange");
                    else
                        return new MyMaterial(Resources.Load("MaterialsAlpha/I") as GameObject, "red");
                // Levels 4, 11, 18 and so on: prefabs M to S.
                case 4:
                    if (colorIndex == 0)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/M") as GameObject, "red");
                    else if (colorIndex == 1)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/N") as GameObject, "green");
                    else if (colorIndex == 2)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/O") as GameObject, "blue");
                    else if (colorIndex == 3)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/P") as GameObject, "yellow");
                    else if (colorIndex == 4)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/Q") as GameObject, "purple");
                    else if (colorIndex == 5)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/R") as GameObject, "black");
                    else if (colorIndex == 6)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/S") as GameObject, "orange");
                    else
                        return new MyMaterial(Resources.Load("MaterialsAlpha/M") as GameObject, "red");
                // Levels 5, 12, 19 and so on: prefabs Q to W.
                case 5:
                    if (colorIndex == 0)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/Q") as GameObject, "red");
                    else if (colorIndex == 1)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/R") as GameObject, "green");
                    else if (colorIndex == 2)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/S") as GameObject, "blue");
                    else if (colorIndex == 3)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/T") as GameObject, "yellow");
                    else if (colorIndex == 4)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/U") as GameObject, "purple");
                    else if (colorIndex == 5)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/V") as GameObject, "black");
                    else if (colorIndex == 6)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/W") as GameObject, "orange");
                    else
                        return new MyMaterial(Resources.Load("MaterialsAlpha/Q") as GameObject, "red");
                // Levels 6, 13, 20 and so on: prefabs U to Z, then A for orange.
                case 6:
                    if (colorIndex == 0)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/U") as GameObject, "red");
                    else if (colorIndex == 1)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/V") as GameObject, "green");
                    else if (colorIndex == 2)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/W") as GameObject, "blue");
                    else if (colorIndex == 3)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/X") as GameObject, "yellow");
                    else if (colorIndex == 4)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/Y") as GameObject, "purple");
                    else if (colorIndex == 5)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/Z") as GameObject, "black");
                    else if (colorIndex == 6)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/A") as GameObject, "orange");
                    else
                        return new MyMaterial(Resources.Load("MaterialsAlpha/U") as GameObject, "red");
                // Levels 7, 14, 21 and so on, and level 0: Y and Z, then A to E for indices 2 to
                // 6. Level 14 with index 2 loads A as blue.
                case 0:
                    if (colorIndex == 0)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/Y") as GameObject, "red");
                    else if (colorIndex == 1)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/Z") as GameObject, "green");
                    else if (colorIndex == 2)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/A") as GameObject, "blue");
                    else if (colorIndex == 3)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/B") as GameObject, "yellow");
                    else if (colorIndex == 4)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/C") as GameObject, "purple");
                    else if (colorIndex == 5)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/D") as GameObject, "black");
                    else if (colorIndex == 6)
                        return new MyMaterial(Resources.Load("MaterialsAlpha/E") as GameObject, "orange");
                    else
                        return new MyMaterial(Resources.Load("MaterialsAlpha/Y") as GameObject, "red");
                // A C# remainder keeps the sign of the dividend, so only a negative stored level
                // reaches here (for example -3 % 7 = -3); it always gives the Y prefab as red.
                default:
                    return new MyMaterial(Resources.Load("MaterialsAlpha/Y") as GameObject, "red");
            }           
        }
    }
}

using System.Collections.Generic;
using UnityEngine;

public class Main
{
    private static Main sington;
    private UserData userData = new UserData();
    private List<LevelData> levels;

    public static Main Sington()
    {
        if (sington == null)
        {
            sington = new Main();
        }
        return sington;
    }

    public UserData GetUserData()
    {
        return userData;
    }

    //null past the last level
    public LevelData GetNowLevelData(int level)
    {
        if (levels == null)
        {
            levels = new List<LevelData>();
            string[] lines = ((TextAsset)Resources.Load("LevelData")).text.Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Trim().Split(',');
                if (cells.Length == 5)
                {
                    levels.Add(new LevelData { Time = float.Parse(cells[0]), g1st = float.Parse(cells[1]), g2st = float.Parse(cells[2]), g3st = float.Parse(cells[3]), money = int.Parse(cells[4]), isunlcok = i == 1 });
                }
            }
        }
        return level >= 1 && level <= levels.Count ? levels[level - 1] : null;
    }
}

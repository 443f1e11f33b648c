using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

public class DataManage
{
    public static readonly DataManage Instance = new DataManage();

    public List<LevelData> levelList = new List<LevelData>();
    public List<GoodsData> goodsList = new List<GoodsData>();
    public List<HintData> hintList = new List<HintData>();

    // Called with a level's data when it changes.
    public CallBackList<LevelData> onUpdataLevel = new CallBackList<LevelData>();

    /// <summary>
    /// Loads the config once; which hints are taken is read again on every call.
    /// </summary>
    public void Init()
    {
        if (levelList.Count == 0)
        {
            levelList = Load<List<LevelData>>("levels.json");
            goodsList = Load<List<GoodsData>>("goods.json");
            hintList = Load<List<HintData>>("hints.json");
        }
        foreach (LevelData level in levelList)
        {
            level.hint = PlayerPrefs.GetInt("hint" + level.id) == 1;
        }
    }

    public static T Load<T>(string fileName)
    {
        return JsonConvert.DeserializeObject<T>(File.ReadAllText(UtilPath.ConfigFolderPath + fileName));
    }

    /// <summary>
    /// The saved progress; with none saved, level 1, not yet unlocked.
    /// </summary>
    public BarrierData GetBarrierData()
    {
        return new BarrierData
        {
            unlockLevel = PlayerPrefs.GetInt("unlockLevel", 1),
            unlock = PlayerPrefs.GetInt("unlock") == 1,
        };
    }

    public void SetBarrierData(BarrierData data)
    {
        PlayerPrefs.SetInt("unlockLevel", data.unlockLevel);
        PlayerPrefs.SetInt("unlock", data.unlock ? 1 : 0);
    }

    public void SetHint(LevelData data)
    {
        data.hint = true;
        PlayerPrefs.SetInt("hint" + data.id, 1);
        onUpdataLevel.Call(data);
    }
}

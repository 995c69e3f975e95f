/*
 * Builds the skin exchange page. OnEnter lays out the four game category buttons, then loads skin
 * entries; it asks the server at most once per successful load and caches the result in
 * dicSkinChild, keyed by game id. CreatorGame then shows one child page per game id, filters and
 * sorts that game's entries, and hands them to the UISkinExchangeChild55 slots already placed
 * under the page. The category buttons are reordered by the numbers in their Num labels. Each
 * button responds only when its game id (Hot 1, New 2, Pick 3, Else 4) has entries.
 */
using System;
using System.Collections.Generic;
using FenvoVan.ConfigHub;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 皮肤兑换55页面
/// </summary>
public class UISkinExchange55 : UIBaseAniFull55
{
    private readonly string gameUrl = NetAddress.Url("/skin/getByGame");

    /// <summary>
    /// Maps each game id to its skin entries. It stays null until the first successful request and
    /// is reused afterwards without asking again.
    /// </summary>
    private Dictionary<int, List<SkinExchangeChild>> dicSkinChild;

    public Image gameBg;

    public Transform btnParent;

    private int selectIndex = 0;

    /// <summary>
    /// Filled once with the category buttons found under btnParent, then reordered on every layout
    /// pass.
    /// </summary>
    private List<Transform> arrGameBtn;

    public Transform pageParent;

    /// <summary>
    /// Pages shown by the last CreatorGame, in dictionary order.
    /// </summary>
    private List<Transform> arrPage;

    private float pageOneWidth;
    
    public override void OnEnter()
    {
        pageOneWidth = pageParent.GetChild(0).GetComponent<RectTransform>().rect.width;
        RefreshBtnSelect(selectIndex, true);
        InitData();
    }

    private void InitData()
    {
        // Reset each time data is loaded, whether or not it is already cached.
        selectIndex = 0;

        if (dicSkinChild == null)
        {
            // A loading panel covers the page until the reply arrives; it is removed on success
            // and on failure alike.
            Transform content =
                    Res2DGUI.LoadPanel<UILoading55Content>("UILoading55_18", gameObject.transform, eResGroup.UIOTHER);

            // The request body lists the game ids of the player's amusement park collection.
            var collectionData = GameCollection.GetCollectionData(UserInfo.mySelf.amusementParkId);
            
            DictionaryData data = new DictionaryData();
            foreach (var item in collectionData.gameId)
            {
                data.Add(item);
            }
            var param = data.Serialize();
            
            HttpController.SendDataHttp(gameUrl, param, (isSucceed, result) =>
            {
                if (content != null)
                {
                    Destroy(content.gameObject);
                }

                if (isSucceed)
                {
                    // Only code 0000 fills the cache. Any other reply leaves dicSkinChild null, so
                    // the next load asks again.
                    if (result.code.Equals("0000"))
                    {
                        dicSkinChild = new Dictionary<int, List<SkinExchangeChild>>();

                        foreach (var jo in result.data.list)
                        {
                            int gameType = jo.gameId.Value<int>();

                            List<SkinChildRaw> rawList = jo.skinArr.ToObject<List<SkinChildRaw>>();

                            // If the reply repeats a game id, the later list replaces the earlier
                            // one.
                            dicSkinChild[gameType] = new List<SkinExchangeChild>();
                            foreach (var rawData in rawList)
                            {
                                SkinExchangeChild childData = new SkinExchangeChild();
                                childData.gameId = gameType;
                                childData.skinNo = rawData.skinNo;
                                childData.num = rawData.num;
                                // The raw field curPro is stored as currPro.
                                childData.currPro = rawData.curPro;

                                dicSkinChild[gameType].Add(childData);
                            }
                        }

                        CreatorGame();
                    }
                }
            });
        }
        else
        {
            CreatorGame();
        }
    }

    private void CreatorGame()
    {
        _waitToShow = null;

        // All pages are hidden first; only games present in the cache are shown again.
        for (int i = 0; i < pageParent.childCount; i++)
        {
            pageParent.GetChild(i).gameObject.SetActive(false);
        }

        arrPage = new List<Transform>();

        try
        {
            int i = 0;
            foreach (var pair in dicSkinChild)
            {
                int gameType = pair.Key;

                // Each game needs a child named Game plus its id, such as Game3. A missing child
                // throws; the catch below logs it, and the games after it are skipped.
                Transform game = pageParent.Find("Game" + gameType);
                arrPage.Add(game);
                game.gameObject.SetActive(true);

                List<SkinExchangeChild> entries = new List<SkinExchangeChild>();
                foreach (var data in pair.Value)
                {
                    // Drops skins numbered 101 to 199 that end in 1, and any numbered 100000 or
                    // above. For example, 111 and 151 are dropped, while 112, 100 and 201 are
                    // kept.
                    if ((data.skinNo <= 100 || data.skinNo >= 200 || data.skinNo % 10 != 1) &&
                        data.skinNo < 100000)
                    {
                        entries.Add(data);
                        
                        // For type 3, an owned skin that is still locked (skinLock 0) has its
                        // count set to 0; this changes the cached entry itself.
                        if (data.type == 3)
                        {
                            var skinItem = Controllers.itemController.GetSkin(data.skinNo);
                            if (skinItem != null)
                            {
                                var localData = (SkinChildData) skinItem.localData;
                                if (localData.skinLock == 0)
                                {
                                    data.num = 0;
                                }
                            }
                        }
                    }
                }

                // Highest sortIndex first.
                entries.Sort((a, b) => -a.sortIndex.CompareTo(b.sortIndex));
                int j = 0;
                foreach (var child in game.GetComponentsInChildren<UISkinExchangeChild55>())
                {
                    // Slots beyond the entry count are skipped and keep whatever they showed
                    // before.
                    if (j + 1 > entries.Count)
                    {
                        continue;
                    }
                    
                    child.Refresh(entries[j]);
                    ++j;
                }

                // The background comes from the first game enumerated.
                if (i == 0)
                    gameBg.sprite = game.Find("BgItem").GetComponent<Image>().sprite;

                i++;
            }

            // Registers the page with the localization manager after all slots are filled.
            LocalizationManager.Instance.AddTransform(transform);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Clones pageOne once per entry of the game and then refreshes the clones with those entries.
    /// </summary>
    private void AddPageChild(Transform pageOne, int gameType)
    {
        List<SkinExchangeChild> value;
        if (dicSkinChild.TryGetValue(gameType, out value))
        {
            foreach (var item in value)
            {
                Instantiate(pageOne, pageParent, false);
            }
            
            // Instantiate places the clones at the end of pageParent, so they are the last
            // value.Count children. With 5 children and 3 entries there are 8 children, and slots
            // 5, 6 and 7 are refreshed.
            int start = pageParent.childCount - value.Count;
            for (int i = 0; i < value.Count; i++)
            {
                UISkinExchangeChild55 child = pageParent.GetChild(start + i).GetComponent<UISkinExchangeChild55>();
                child.Refresh(value[i]);
            }
        }
    }
    
    private void RefreshBtnSelect(int toIndex, bool isInit = false)
    {
        // The button list is built only on the first call, keeping only children named for the
        // four categories.
        if (arrGameBtn == null)
        {
            arrGameBtn = new List<Transform>();
            for (int i = 0; i < btnParent.childCount; i++)
            {
                Transform child = btnParent.GetChild(i);

                switch (child.name)
                {
                    case "NewGameBtn":
                        arrGameBtn.Add(child);
                        break;
                    case "HotGameBtn":
                        arrGameBtn.Add(child);
                        break;
                    case "PickGameBtn":
                        arrGameBtn.Add(child);
                        break;
                    case "ElseGameBtn":
                        arrGameBtn.Add(child);
                        break;
                }
            }
        }
        
        //需要排序
        for (int i = 0; i < arrGameBtn.Count; i++)
        {
            for (int j = 0; j < arrGameBtn.Count - i - 1; j++)
            {
                if (NumberUtil.ToInt(arrGameBtn[j].Find("Num").GetComponent<Text>().text) < NumberUtil.ToInt(arrGameBtn[j + 1].Find("Num").GetComponent<Text>().text))
                {
                    Transform temp = arrGameBtn[j];
                    arrGameBtn[j] = arrGameBtn[j + 1];
                    arrGameBtn[j + 1] = temp;
                }
            }
        }

        for (int i = 0; i < arrGameBtn.Count; i++)
        {
            Transform child = arrGameBtn[i];
            // The child moved to the front depends on the button's rank: rank 0 takes child 0,
            // rank 2 takes child 2, and a rank of 9 would take child 2 again (9 % 7).
            var item = child.transform.GetChild(i % 7);
            switch (child.name)
            {
                case "NewGameBtn":
                    item.SetAsFirstSibling();
                    break;
                case "HotGameBtn":
                    item.SetAsFirstSibling();
                    break;
                case "PickGameBtn":
                    item.SetAsFirstSibling();
                    break;
                case "ElseGameBtn":
                    item.SetAsFirstSibling();
                    break;
            }
            // Puts Btn and its Red badge back at fixed anchored positions on every pass.
            child.Find("Btn").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -4);

            child.Find("Btn/Red").GetComponent<RectTransform>().anchoredPosition = new Vector2(1155.0f, -285.4f);
                    
            switch (child.name)
            {
                case "NewGameBtn":
                    item.GetComponent<Image>().sprite = IconGameCollection.Instance.GetNewIcon(true);
                    break;
                case "HotGameBtn":
                    item.GetComponent<Image>().sprite = IconGameCollection.Instance.GetHotIcon(true);
                    break;
                case "PickGameBtn":
                    item.GetComponent<Image>().sprite = IconGameCollection.Instance.GetChoiceIcon(true);
                    break;
                case "ElseGameBtn":
                    item.GetComponent<Image>().sprite = IconGameCollection.Instance.GetCommonlyIcon(true);
                    break;
            }
            
            // The New category badge always reads New; the others show their Num label in short
            // form.
            if (child.name == "NewGameBtn")
            {
                child.Find("Btn/Red/Num").GetComponent<Text>().text = "New";     
            }
            else
            {
                child.Find("Btn/Red/Num").GetComponent<Text>().text = NumberUtil.ShortNumber(NumberUtil.ToInt(child.transform.Find("Num").GetComponent<Text>().text));
            }
        }
    }

    protected override void MyClick(string btnTag, GameObject obj)
    {
        switch (btnTag)
        {
            case "close":
                StableEvent.TriggerEvent("Navbar/RefreshView");
                DestroySelf();
                break;
            
            case "NewGameBtn":
                // Each category button maps to a fixed game id and is ignored until that id has at
                // least one entry, including while the request is still pending.
                if (dicSkinChild == null || !dicSkinChild.ContainsKey(2) || dicSkinChild[2].Count == 0)
                {
                    return;
                }
                
                // Clears _waitToShow, as CreatorGame does, before the button layout runs again.
                _waitToShow = null;
                RefreshBtnSelect(2);
                break;
            case "HotGameBtn":
                if (dicSkinChild == null || !dicSkinChild.ContainsKey(1) || dicSkinChild[1].Count == 0)
                {
                    return;
                }
                
                _waitToShow = null;
                RefreshBtnSelect(1);
                break;
            case "PickGameBtn":
                if (dicSkinChild == null || !dicSkinChild.ContainsKey(3) || dicSkinChild[3].Count == 0)
                {
                    return;
                }
                
                _waitToShow = null;
                RefreshBtnSelect(3);
                break;
            case "ElseGameBtn":
                if (dicSkinChild == null || !dicSkinChild.ContainsKey(4) || dicSkinChild[4].Count == 0)
                {
                    return;
                }
                
                _waitToShow = null;
                RefreshBtnSelect(4);
                break;
        }
    }
}

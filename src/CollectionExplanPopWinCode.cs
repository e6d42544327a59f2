/*
 * Shows one collection entry in a popup. MakeExplan picks the icon, rank badge and texts from a
 * CollectionData. Update copies the prepared strings into the text meshes and randomly replays two
 * reward effects. Child 0 holds the animated panel and child 1 is hidden on close before the
 * panel's closing animation starts, and Util.DelAfterAni then removes the popup.
 */
using UnityEngine;

public class CollectionExplanPopWinCode : MonoBehaviour {
    public tk2dUIItem u_close;
    public TextMesh t_tilte;
    public TextMesh t_explan;
    public TextMesh t_Map;
    public tk2dTextMesh t_price;
    public tk2dSprite s_Rank;
    public tk2dSprite s_Icon;
    public GameObject g_Mission_Reward_EF0;
    public GameObject g_Mission_Reward_EF1;
    /// <summary>
    /// Pending texts written by MakeExplan; Update moves each one into its matching mesh.
    /// </summary>
    string text_title;
    string text_explan;
    string text_Map;
    string text_price;
    void Start() {
    }
    void Update() {
        // While an effect is idle, it restarts with a 1 in 30 chance each frame, since
        // Random.Range with ints excludes the upper bound of 30.
        if (!g_Mission_Reward_EF0.animation.isPlaying) {
            if (Random.Range(0, 30) == 0) {
                g_Mission_Reward_EF0.animation.Play("Mission_Reward_EF0");
            }
        }
        if (!g_Mission_Reward_EF1.animation.isPlaying) {
            if (Random.Range(0, 30) == 0) {
                g_Mission_Reward_EF1.animation.Play("Mission_Reward_EF1");
            }
        }
        // The else-if chain updates at most one mesh per frame, title first, so a fresh popup
        // fills its texts over several successive frames.
        if (text_title != t_tilte.text) {
            t_tilte.text = text_title;
        }
        else if (text_explan != t_explan.text) {
            t_explan.text = text_explan;
        }
        else if (text_Map != t_Map.text) {
            t_Map.text = text_Map;
        }
        else if (text_price != t_price.text) {
            t_price.text = text_price;
        }
    }

    public void MakeExplan(CollectionData data) {
        StartCoroutine(AssetBundleLoad.spriteLoadE(s_Icon, data.bundleID, data.spirteCollection, data.spirteID));
        if (data.rank >= 0) {
            s_Rank.gameObject.SetActive(true);
            s_Rank.SetSprite(staticData.RankSpirteId[data.rank]);
            s_Icon.color = Color.white;
            text_title = data.name;
            text_explan = data.content;
            // Map index 100 reads the rare bonus table and every other map reads the normal one;
            // both tables are indexed by rank.
            if (data.mapIndex == 100) {
                text_Map = (txtDataLoad.Treasure_bonusRare[data.rank]) + "%";
            }
            else {
                text_Map = (txtDataLoad.Treasure_bonusNormal[data.rank]) + "%";
            }
            text_price = "$ " + Util.NumComPrint(data.rankScore[data.rank]);
        }
        else {
            s_Icon.color = Color.black;
            s_Rank.gameObject.SetActive(false);
            text_title = data.name;
            text_explan = data.content;
            if (data.rank >= 0) {
                if (data.mapIndex == 100) {
                    text_Map = (txtDataLoad.Treasure_bonusRare[data.rank]) + "%";
                }
                else {
                    text_Map = (txtDataLoad.Treasure_bonusNormal[data.rank]) + "%";
                }
            }
            text_price = "???";
        }
        // The price is set and committed at once, because a tk2dTextMesh shows new text only after
        // Commit.
        t_price.text = text_price;
        t_price.Commit();
        // The panel starts at zero scale, and ani plays its opening animation 0.1 seconds later.
        transform.GetChild(0).localScale = Vector3.zero;
        Invoke("ani", 0.1f);
    }

    void ani() {
        transform.GetChild(0).animation.Play("popUpBirth");    
    }
    void OnEnable() {
        u_close.OnClick += f_close;
    }

    void OnDisable() {
        u_close.OnClick -= f_close;
    }
    void f_close() {
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        gameObject.transform.GetChild(0).animation.Play("popUpDie");
        // Turns the main camera's buttons back on, since the opener turned them off.
        Util.ButtonOnOff(StaticMenuData.mCam, true);
        StartCoroutine(Util.DelAfterAni(gameObject.transform.GetChild(0).gameObject, gameObject));
    }
}

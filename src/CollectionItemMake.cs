/*
 * Sets up one tile in the collection grid. Brith fills the icon and the rank and price, or the
 * reward count, from a CollectionData. Update keeps the tile at unit scale and moves its icon
 * collider's depth as the tile scrolls past a height. CollectionWinCode adds this component to
 * tiles at runtime and calls Brith again each time a map is rebuilt.
 */
using UnityEngine;

public class CollectionItemMake : MonoBehaviour {
    public GameObject newIcon;
    public tk2dSprite s_PriceBack;
    public tk2dSprite s_Icon;
    public tk2dSprite s_Rank;
    public tk2dTextMesh t_price;
    public GameObject g_LampEF;
    public tk2dSprite s_rewardIcon;
    public tk2dTextMesh t_reWardNum;
    /// <summary>
    /// Set from the icon at the end of Brith; Update does nothing while it is null.
    /// </summary>
    private BoxCollider mBoxCollider;
    private Vector3 prePos;
    private bool b_BoxColliderCan = true;

    public void Brith(CollectionData data) {
        // A component added with AddComponent has no inspector references, so the first call looks
        // the children up by name and later calls reuse them.
        if (s_Icon == null) {
            newIcon = gameObject.transform.FindChild("Icon_New").gameObject;
            s_PriceBack = gameObject.transform.FindChild("PriceBack").GetComponent<tk2dSprite>();
            s_Icon = gameObject.transform.FindChild("Icon").GetComponent<tk2dSprite>();
            s_Rank = gameObject.transform.FindChild("Rank_A").GetComponent<tk2dSprite>();
            t_price = gameObject.transform.FindChild("P_text").GetComponent<tk2dTextMesh>();
            s_rewardIcon = gameObject.transform.FindChild("Icon").GetComponent<tk2dSprite>();
            t_reWardNum = gameObject.transform.FindChild("Reward_Base").GetChild(0).GetComponent<tk2dTextMesh>();
            g_LampEF = gameObject.transform.FindChild("LampEF").gameObject;
        }
        AssetBundleLoad.AssetBundleInit();
        StartCoroutine(AssetBundleLoad.spriteLoadE(s_Icon, data.bundleID, data.spirteCollection, data.spirteID));
        // A nonzero width means the entry carries its own icon placement, so the position (keeping
        // z) and the scale are overridden.
        if (data.w != 0) {
            s_Icon.transform.localPosition = new Vector3(data.x, data.y, s_Icon.transform.localPosition.z);
            s_Icon.transform.localScale = new Vector3(data.w, data.h, 1);
        }
        // Uncollected entries show a dimmed icon and the prize count in place of the price, rank,
        // lamp and new badge.
        if (data.rank < 0) {
            s_Icon.color = new Color(0, 0, 0, 0.7f);
            t_reWardNum.text = data.prizeNum.ToString();
            t_reWardNum.Commit();
            t_price.gameObject.SetActive(false);
            s_Rank.gameObject.SetActive(false);
            s_PriceBack.SetSprite(17);
            newIcon.SetActive(false);
            g_LampEF.SetActive(false);
            t_reWardNum.transform.parent.gameObject.SetActive(true);
        }
        else {
            s_Icon.color = new Color(1, 1, 1, 1);
            s_Rank.SetSprite(staticData.RankSpirteId[data.rank]);
            t_price.text = Util.NumComPrint(data.rankScore[data.rank]);
            t_price.Commit();
            t_reWardNum.transform.parent.gameObject.SetActive(false);
            s_PriceBack.SetSprite(19);
            g_LampEF.SetActive(true);
            // While the combine panel exists, an entry already placed in any of its three slots is
            // drawn half transparent and its icon sprite is stored in that slot.
            if (StaticMenuData.mTreasureCombineWinCode != null) {
                for (int i = 0; i < 3; i++) {
                    if (StaticMenuData.mTreasureCombineWinCode.treasureData[i] != null && StaticMenuData.mTreasureCombineWinCode.treasureData[i] == data) {
                        s_Icon.color = new Color(s_Icon.color.r, s_Icon.color.g, s_Icon.color.b, 0.5f);
                        StaticMenuData.mTreasureCombineWinCode.treasureSprite[i] = s_Icon;
                    }
                }
            }
            t_price.gameObject.SetActive(true);
            s_Rank.gameObject.SetActive(true);
        }
        mBoxCollider = s_Icon.GetComponent<BoxCollider>();

    }
    void Update() {
        if (mBoxCollider == null)
            return;
        transform.localScale = Vector3.one;
        // -1000 marks a value not yet recorded, so the tile's starting local z is captured only
        // once.
        if (orginz == -1000) {
            orginz = transform.localPosition.z;
        }
        // Collider depth is only rewritten when the world position changed since the last frame.
        // For example, a tile scrolled from y 250 to 180 gets center z 0 instead of -200.
        if (prePos != transform.position) {
            prePos = transform.position;
            if (transform.position.y > 200) {
                mBoxCollider.center = new Vector3(mBoxCollider.center.x, mBoxCollider.center.y, -200);
            }
            if (transform.position.y <= 200) {
                mBoxCollider.center = new Vector3(mBoxCollider.center.x, mBoxCollider.center.y, 0);
            }
        }
    }
    float orginz = -1000f;
}

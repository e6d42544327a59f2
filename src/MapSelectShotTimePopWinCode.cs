/*
 * Shows a short result card for the map just chosen. Init fills flag, image and text from the map
 * table, stores the map as UserData.nowMapIndex and plays a grow-in animation, and Update closes
 * the card on the first mouse release or after three seconds.
 */
#region

using UnityEngine;

#endregion

public class MapSelectShotTimePopWinCode : MonoBehaviour
{
    public tk2dSprite s_Flag;
    public tk2dSprite s_MapImg;
    public TextMesh t_name;
    public TextMesh t_Info;
    public GameObject g_Base;
    public GameObject g_black;
    private bool b_brith;
    private AudioSource selSound;
    private float time;
    private float endTime = 3f;

    /// <summary>
    /// Can run straight after the prefab is loaded, before Start, so it fetches the first
    /// AudioSource itself while selSound is still null. mapIndex is a map-table index, not a slot.
    /// </summary>
    public void Init(int mapIndex)
    {
        s_Flag.SetSprite(txtDataLoad.mMapXmlData[mapIndex].flagSpirteId);

        s_MapImg.SetSprite(txtDataLoad.mMapXmlData[mapIndex].OpenMapSpirteId);
        g_black.SetActive(true);
        t_name.text = txtDataLoad.mMapXmlData[mapIndex].longName;
        t_Info.text = txtDataLoad.mMapXmlData[mapIndex].name + txtDataLoad.TextData("changeMapCash1");

        transform.localPosition = new Vector3(0, 0, -10);
        // Arms Update's close check; Update clears it on close so the close runs once.
        b_brith = true;

        if (selSound == null)
        {
            var audios = GetComponents<AudioSource>();
            selSound = audios[0];
        }
        if (UserData.EffSound)
            selSound.Play();
        time = 0;

        UserData.nowMapIndex = mapIndex;

        g_Base.transform.localScale = Vector3.zero;
        Invoke("ani", 0.1f);
    }

    private void ani()
    {
        g_Base.animation.Play("popUpBirth");
    }

    private void Start()
    {
        var audios = GetComponents<AudioSource>();
        selSound = audios[0];
    }

    private void Update()
    {
        if (b_brith)
        {
            time += Time.deltaTime;
            // On close, re-enables the map popup's buttons by its clone name, hides the backdrop,
            // restores the full scroll camera viewport, destroys the card after the animation and
            // saves user data.
            if (Input.GetMouseButtonUp(0) || time > endTime)
            {
                b_brith = false;
                var obj = GameObject.Find("MapSelPopWin(Clone)");
                Util.ButtonOnOff(obj, true);

                g_Base.animation.Play("popUpDie");
                g_black.SetActive(false);
                StaticMenuData.ScrollCam.viewportRegion = new Vector4(0, 0, 1, 1);

                StartCoroutine(Util.DelAfterAni(g_Base, gameObject));
                UserData.save();
            }
        }
    }
}

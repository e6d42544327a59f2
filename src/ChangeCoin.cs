/*
 * Turns a placed pickup into a different item once the player comes near enough. Each frame,
 * Update branches on mChangeCoinType. Most branches spawn a carrier effect object g near the
 * player and fly it onto this object with one of the GoFly coroutines. The coroutine then calls a
 * *Birth callback, which reshapes this object (name, sprite, collider, animation), reads g's
 * position and disposes of g. Setting mChangeCoinType to _NONE as a flight starts keeps the
 * trigger from firing again; b_birth, once set, stops all further Update work.
 */
using UnityEngine;
using System.Collections;

public class ChangeCoin : MonoBehaviour {
    /// <summary>
    /// Chooses which conversion Update (or Start, for _Time) runs; most branches reset it to _NONE
    /// when they start a flight, so each fires once.
    /// </summary>
    public ChangeCoinType mChangeCoinType;
    /// <summary>
    /// Used only by the fallback branch of Update: b_birth is set once this object is less than
    /// this many x units ahead of the player.
    /// </summary>
    private float startDis = 5.0f;
    /// <summary>
    /// When true, Update does nothing at all; it is set by the _POW and _BIGCOIN conversions and by
    /// the fallback branch.
    /// </summary>
    private bool b_birth = false;
    private int birthObject = 0;
    /// <summary>
    /// Carrier effect object shared between the flight and its callback: created when a flight
    /// starts, then read for position and destroyed (now or after a delay) by the Birth method the
    /// flight calls.
    /// </summary>
    private GameObject g = null;
    /// <summary>
    /// Countdown in seconds for _POW and _BIGCOIN; either converts as soon as this drops below zero
    /// or the player comes within 5 x units.
    /// </summary>
    public float dieTime = 3.0f;

    /// <summary>
    /// Only _Time acts here, flying a clock effect from the player to this object over up to 1.5
    /// seconds, spinning to 720 degrees, and then calling timeBirth; _POWTHROW is handled in Update
    /// instead.
    /// </summary>
    private void Start () {
        if ( mChangeCoinType == ChangeCoinType._Time ) {
            g = Instantiate(ResourcesCon.c_i_poco_item_fly_clock_001) as GameObject;
            g.transform.position = ResourcesCon.g_Player.transform.position;
            // Puts the effect on the z = -10 plane, matching the flight's end point built on the
            // next line.
            g.transform.position = new Vector3(g.transform.position.x,g.transform.position.y,-10.0f);
            Vector3 to = new Vector3(transform.position.x,transform.position.y,-10.0f);
            StartCoroutine(GoFly(g.transform,1.5f,to,720.0f,timeBirth));
        } else if (mChangeCoinType == ChangeCoinType._POWTHROW) {
        }
    }

    /// <summary>
    /// Chases this object's current position rather than toPos. Each frame the start x is reset to
    /// the player's x, so the effect keeps pace with a moving player. Progress is eased with a sine
    /// curve, and toPos is applied only as the final snap. The loop ends when t reaches time or
    /// when this object is less than 2 x units ahead of the player; either way the transform snaps
    /// to toPos and toRotation and ac is called.
    /// </summary>
    IEnumerator GoFly(Transform mTransform, float time, Vector3 toPos, float toRotation, System.Action ac = null) {
        Vector3 fromPos = mTransform.localPosition;
        Vector3 euler = mTransform.localEulerAngles;
        float fromRotation = euler.z;

        float basicSpeed = time;
        float t = 0;
        while (t < time) {
            float nt = Mathf.Clamp01(t / time);
            // Sine ease-out: halfway through (nt 0.5) the effect has already covered about 0.707
            // of the path.
            nt = Mathf.Sin(nt * Mathf.PI * .5f);
            fromPos = new Vector3(ResourcesCon.g_Player.transform.position.x,fromPos.y,fromPos.z);
            mTransform.localPosition = Vector3.Lerp(fromPos, transform.position, nt);
            euler.z = Mathf.Lerp(fromRotation, toRotation, nt);
            mTransform.localEulerAngles = euler;
            // The duration becomes the x gap between this object and the player, capped at the
            // original time. Continuing past the check below needs a gap of at least 2, so
            // durations of 2 or less (all calls here use at most 1.5) never shrink. A duration of
            // 3 with a gap of 2.5 would become 2.5.
            time = Mathf.Min(basicSpeed, (transform.position.x - ResourcesCon.g_Player.transform.position.x));
            if (transform.position.x <  ResourcesCon.g_Player.transform.position.x  + 2.0f) {
                break;
            }
            // Waits one frame; t advances only after the wait, so the first frame is drawn at t =
            // 0.
            yield return 0;
            t += Time.deltaTime;
        }

        euler.z = toRotation;
        mTransform.localPosition = toPos;
        mTransform.localEulerAngles = euler;
        if (ac != null) {
            ac();
        }
    }


    /// <summary>
    /// Same timing and early exit as GoFly, but lerps between the fixed start and toPos and turns
    /// the y angle instead of z. failEff runs two of these at once, one for the carrier and one for
    /// its child sprite; emeraldFailEff runs one on this object itself.
    /// </summary>
    IEnumerator GoFly2(Transform mTransform, float time, Vector3 toPos, float toRotation, System.Action ac = null) {
        Vector3 fromPos = mTransform.localPosition;
        Vector3 euler = mTransform.localEulerAngles;
        float fromRotation = euler.y;

        float basicSpeed = time;
        float t = 0;
        while (t < time) {
            float nt = Mathf.Clamp01(t / time);
            nt = Mathf.Sin(nt * Mathf.PI * .5f);
            // The transform can be destroyed while the coroutine waits, for instance the child
            // sprite when a Birth callback destroys its parent g; stopping here avoids touching a
            // destroyed object.
            if (mTransform == null) {
                break;
            }
            mTransform.localPosition = Vector3.Lerp(fromPos, toPos, nt);
            euler.y = Mathf.Lerp(fromRotation, toRotation, nt);
            mTransform.localEulerAngles = euler;
            time = Mathf.Min(basicSpeed, (transform.position.x - ResourcesCon.g_Player.transform.position.x));
            if (transform.position.x <  ResourcesCon.g_Player.transform.position.x  + 2.0f) {
                break;
            }
            yield return 0;
            t += Time.deltaTime;
        }
        // The snap and the callback run only if the transform still exists, so a destroyed target
        // never triggers its Birth method.
        if ( mTransform != null ) {
        euler.z = toRotation;
        mTransform.localPosition = toPos;
        mTransform.localEulerAngles = euler;
        if (ac != null) {
            ac();
        }
        }

    }


    /// <summary>
    /// Flies like GoFly but with a vertical arc added and without the sine easing, so horizontal
    /// progress is linear in t.
    /// </summary>
    IEnumerator GoFlyC(Transform mTransform, float time, Vector3 toPos, float toRotation, System.Action ac = null) {
        Vector3 fromPos = mTransform.localPosition;
        Vector3 euler = mTransform.localEulerAngles;
        float fromRotation = euler.z;

        float basicSpeed = time;

        float jumpYAcc = 0;
        float jumpPow = 0.5f;
        float gAcc = 0.06f;
        float jumpStartY = mTransform.position.y;

        float t = 0;
        while (t < time) {
            float nt = Mathf.Clamp01(t / time);
            fromPos = new Vector3(ResourcesCon.g_Player.transform.position.x,fromPos.y,fromPos.z);
            mTransform.localPosition = Vector3.Lerp(fromPos, transform.position, nt);
            euler.z = Mathf.Lerp(fromRotation, toRotation, nt);
            mTransform.localEulerAngles = euler;

            // Arc height is (2.5 - 3t) * t * 3: at t = 0.2 it is 1.14, it peaks near t = 0.42 and
            // turns negative after t of about 0.83. The offset is not cumulative because the line
            // above recomputes the base position every frame.
            jumpYAcc = (jumpPow * 5.0f - gAcc * 50.0f * t) * t * 3.0f; 
            // During the arc z is forced to 0; the final snap below restores toPos, whose z is
            // -10.
            mTransform.localPosition = new Vector3(mTransform.localPosition.x,mTransform.localPosition.y + jumpYAcc,0.0f);
            time = Mathf.Min(basicSpeed, (transform.position.x - ResourcesCon.g_Player.transform.position.x));


            if (transform.position.x <  ResourcesCon.g_Player.transform.position.x  + 2.0f) {
                break;
            }
            yield return 0;
            t += Time.deltaTime;
        }
        
        euler.z = toRotation;
        mTransform.localPosition = toPos;
        mTransform.localEulerAngles = euler;
        if (ac != null) {
            ac();
        }
    }



    /// <summary>
    /// Runs when the clock flight lands. It moves this object to the clock's position, 0.1 lower,
    /// at z -0.1 and deepens its collider by 100 along z. It plays the "itemTime" clip, adding an
    /// animator with the first loaded library if none exists, shows a burst unless low effects are
    /// on, and destroys the clock.
    /// </summary>
    private void timeBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            aniplay = gameObject.AddComponent<tk2dSpriteAnimator>();
            if( aniplay != null ) {
                aniplay.Library = ResourcesCon.mLoadtk2dSAni[0];
                aniplay.Play("itemTime"); 
            }
        } else {
                aniplay.Play("itemTime"); 

        }
        // Names carry state in this class (Update's _POW branch tests name == "Change"), so each
        // Birth method writes a new name.
        name = "Heal/2";
        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }
        Destroy(g);
    }
    /// <summary>
    /// Assumes an Agent component on this object; without one, aa is null and the HeartEff call
    /// throws. Unlike the other Birth methods, this one leaves g in place for 7 seconds just behind
    /// this object. It then launches a CoinSC sprite (id 92) toward the player.
    /// </summary>
    private void heartBirth () {
        Agent aa = ( GetComponent("Agent") as Agent);
        aa.HeartEff();

        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }

        g.transform.position = transform.position + new Vector3(0.0f,0.0f,0.1f);
        Destroy(g,7.0f);
        GameObject go2 = (GameObject)Instantiate(ResourcesCon.sSprite);
        go2.SetActive(true);
        go2.GetComponent<tk2dSprite>().SetSprite(Util.CollectionDataLoad("CoinSC"),92);
        go2.transform.position = transform.position;

        StartCoroutine(GoFlyHeart(go2.transform,1.0f,null));
        
    }



    /// <summary>
    /// Homes in on the player's current position every frame, so a moving player is still reached.
    /// It spins to 600 degrees along the way. On arrival or timeout it heals stamina by 30, shows
    /// the item effect unless low effects are on, attaches and plays the shared timeEff particles
    /// on the player, and removes the flown sprite.
    /// </summary>
    IEnumerator GoFlyHeart(Transform mTransform, float time, System.Action ac = null) {
        Vector3 fromPos = mTransform.localPosition;
        Vector3 euler = mTransform.localEulerAngles;
        float fromRotation = euler.z;

        float basicSpeed = time;
        float t = 0;
        while (t < time) {
            float nt = Mathf.Clamp01(t / time);
            nt = Mathf.Sin(nt * Mathf.PI * .5f);
            if (mTransform == null) {
                break;
            }
            mTransform.localPosition = Vector3.Lerp(fromPos, ResourcesCon.g_Player.transform.position + new Vector3(0.0f,0.0f,1.0f), nt);
            euler.z = Mathf.Lerp(fromRotation, 600.0f, nt);
            mTransform.localEulerAngles = euler;

            yield return 0;

            // Measured after the frame wait and as a sum of x and y gaps: dx 0.3 plus dy 0.1 gives
            // 0.4, which is under 0.5 and ends the flight early.
            if(Mathf.Abs(ResourcesCon.g_Player.transform.position.x - mTransform.position.x) + Mathf.Abs(ResourcesCon.g_Player.transform.position.y - mTransform.position.y) < 0.5f ){
                break;
            }
            t += Time.deltaTime;
        }
            ResourcesCon.mGameUI.HealStamina(30.0f);

            if(!UserData.LowEff){
                StartCoroutine(ResourcesCon.mCharMove.getItemEff(93));
            }
        ResourcesCon.timeEff.transform.position = ResourcesCon.g_Player.transform.position;
        ResourcesCon.timeEff.transform.parent = ResourcesCon.g_Player.transform;
        ParticleSystem particle = ResourcesCon.timeEff.GetComponent<ParticleSystem>();
        particle.Play(true);
        Destroy(mTransform.gameObject);
        // Removes only this component; the pickup's GameObject stays.
        Destroy(this);
    }


    /// <summary>
    /// Performs no in-place reshaping. It shows a mark effect for one second, destroys the carrier,
    /// clears traps via mItemFuc, and spawns an active "MoveStar4" object at this position.
    /// </summary>
    private void ChillBirth () {
        GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_dr_hell_fly_mark_003);
        go.transform.position = transform.position + new Vector3(0,0,-0.5f);
        Destroy(go,1);

        Destroy(g);

        ResourcesCon.mItemFuc.trapClear();
        
        GameObject starGO= (GameObject)Instantiate(ResourcesCon.MovestarBirth["MoveStar4"],transform.position,Quaternion.identity);
        starGO.SetActive(true);



    }

    /// <summary>
    /// Becomes a "Star1" pickup: stops any animation and shows sprite 73 from the sprite's current
    /// collection, after the same repositioning and collider deepening as timeBirth.
    /// </summary>
    private void star1Birth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay != null ) {
                aniplay.Stop();
        } 

        name = "Star1";
        GetComponent<tk2dSprite>().SetSprite(73);
        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }

        Destroy(g);
    }
    private void ShowTimeBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        // Unity's bool conversion is false for a missing or destroyed animator. With an animator
        // the "itemShowTime" clip plays; otherwise sprite 5 is set from the CoinSC collection.
        if( aniplay ) {
                aniplay.Stop();
                aniplay.Play("itemShowTime");
        } else {
            tk2dSprite sprite = GetComponent<tk2dSprite>();
            sprite.SetSprite(Util.CollectionDataLoad("CoinSC"),5);
        }

        name = "ballonItem";
        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }

        Destroy(g);
    }

    /// <summary>
    /// Becomes "Star26" showing sprite 85, with a legacy Animation component added that plays clip
    /// index 1 of the loaded clips.
    /// </summary>
    private void MoneyBagBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            
        } else {
                aniplay.Stop();
        }

        tk2dSprite sprite = GetComponent<tk2dSprite>();
        sprite.SetSprite(85);

        name = "Star26";
        gameObject.AddComponent<Animation>();
        // The animation property returns the Animation component just added on the line above, so
        // the add must come first.
        animation.AddClip(ResourcesCon.mLoadAniClip[1],ResourcesCon.mLoadAniClip[1].name);
        animation.Play(ResourcesCon.mLoadAniClip[1].name);

        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }

        Destroy(g);
    }

    /// <summary>
    /// Becomes "NotFall" with sprite 23; the "itemCloud" clip plays only when an animator is
    /// already present.
    /// </summary>
    private void CloudBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            
        } else {
                aniplay.Stop();
                aniplay.Play("itemCloud");
        }



        tk2dSprite sprite = GetComponent<tk2dSprite>();
        sprite.SetSprite(23);

        name = "NotFall";
        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }
        Destroy(g);
    }
    /// <summary>
    /// Becomes "CoinA" showing sprite 86; the collider keeps its deepened size.
    /// </summary>
    private void CoinABirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            
        } else {
                aniplay.Stop();
        }


        tk2dSprite sprite = GetComponent<tk2dSprite>();
        sprite.SetSprite(86);

        name = "CoinA";
        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }
        Destroy(g);
    }
    /// <summary>
    /// Becomes "CoinB" with sprite 87 and a 1 by 1.7 collider face.
    /// </summary>
    private void CoinBBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            
        } else {
                aniplay.Stop();
        }


        tk2dSprite sprite = GetComponent<tk2dSprite>();
        sprite.SetSprite(87);
        name = "CoinB";
        BoxCollider box = GetComponent<BoxCollider>();
        // Reads box.size.z after the +100 above, so the new face size keeps the deepened z extent.
        box.size = new Vector3(1.0f,1.7f,box.size.z);

        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }
        Destroy(g);
    }
    /// <summary>
    /// Becomes "Bulls" with sprite 88 and the same 1 by 1.7 collider as CoinB.
    /// </summary>
    private void BullsBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            
        } else {
                aniplay.Stop();
        }


        tk2dSprite sprite = GetComponent<tk2dSprite>();
        sprite.SetSprite(88);
        name = "Bulls";
        BoxCollider box = GetComponent<BoxCollider>();
        box.size = new Vector3(1.0f,1.7f,box.size.z);

        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }
        Destroy(g);
    }
    /// <summary>
    /// Becomes "FoxBarrier" with sprite 91 and the same 1 by 1.7 collider as CoinB.
    /// </summary>
    private void FoxBarrierBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            
        } else {
                aniplay.Stop();
        }


        tk2dSprite sprite = GetComponent<tk2dSprite>();
        sprite.SetSprite(91);
        name = "FoxBarrier";
        BoxCollider box = GetComponent<BoxCollider>();
        box.size = new Vector3(1.0f,1.7f,box.size.z);

        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }
        Destroy(g);
    }
    /// <summary>
    /// Becomes "GiftBox" with sprite 95. Its carrier is the xmas effect chosen in failEff for id
    /// 95, and it fades out instead of vanishing.
    /// </summary>
    private void GiftBoxBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            
        } else {
                aniplay.Stop();
        }


        tk2dSprite sprite = GetComponent<tk2dSprite>();
        sprite.SetSprite(95);
        name = "GiftBox";
        BoxCollider box = GetComponent<BoxCollider>();
        box.size = new Vector3(1.0f,1.7f,box.size.z);

        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }

        // Requires g to have at least two children; with fewer, GetChild(1) throws before the
        // particles are stopped.
        Destroy(g.transform.GetChild(1).gameObject);
        ParticleSystem[] particles = g.GetComponentsInChildren<ParticleSystem>();
        // Turning off looping and stopping each system lets emitted particles finish, and the
        // one-second delayed destroy removes the carrier after they fade.
        for(int i=0;i<particles.Length;i++){
            particles[i].loop = false;
            particles[i].Stop(true);
        }
            Destroy(g,1.0f);
    }

    /// <summary>
    /// Becomes "LVFriut" with sprite 66 and passes this position to mLandMake.PowChange. Its burst
    /// sits at z -11 rather than -0.5.
    /// </summary>
    private void PowBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay != null ) {
                aniplay.Stop();
        }

        name = "LVFriut";
        tk2dSprite sprite = GetComponent<tk2dSprite>();
        sprite.SetSprite(66);
        ResourcesCon.mLandMake.PowChange(transform.position);
        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-11.0f);
            Destroy(go,1);
        }
        Destroy(g);
    }
    /// <summary>
    /// Becomes "Tteokguk" using sprite 2 from the ballon sprite's collection at 0.01 scale, the
    /// same look failEff's second overload gives the flying copy.
    /// </summary>
    private void TteokgukBirth () {
        transform.position = new Vector3(g.transform.position.x,g.transform.position.y - 0.1f,-0.1f);
        GetComponent<BoxCollider>().size += new Vector3(0.0f,0.0f,100.0f);
        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
        if( aniplay == null ) {
            
        } else {
                aniplay.Stop();
        }

        tk2dSprite sprite = GetComponent<tk2dSprite>();
        tk2dSprite ballonSet = ResourcesCon.ballon.GetComponent<tk2dSprite>();
        sprite.SetSprite(ballonSet.Collection,2);
        sprite.scale = new Vector3(0.01f,0.01f,1);
        name = "Tteokguk";
        BoxCollider box = GetComponent<BoxCollider>();
        box.size = new Vector3(1.0f,1.7f,box.size.z);
        if(!UserData.LowEff){
            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
            go.transform.position = transform.position + new Vector3(0,0,-0.5f);
            Destroy(go,1);
        }
        // Only the first child whose name contains "Coin" is destroyed, because of the break.
        for(int i=0;i<g.transform.childCount;i++){
            if(g.transform.GetChild(i).name.Contains("Coin")){
                Destroy(g.transform.GetChild(i).gameObject);
                break;
            }
        }
        // Same fade-out as GiftBoxBirth: looping off, systems stopped, carrier destroyed one
        // second later.
        ParticleSystem[] particles = g.GetComponentsInChildren<ParticleSystem>();
        for(int i=0;i<particles.Length;i++){
            particles[i].loop = false;
            particles[i].Stop(true);
        }
            Destroy(g,1.0f);
    }
    /// <summary>
    /// Two if-chains run in order each frame while b_birth is false. Distance triggers compare this
    /// object's x against the player's x, so they fire as the player runs toward it.
    /// </summary>
    private void Update () {
        if(b_birth){
        } else {
            if(mChangeCoinType == ChangeCoinType._POWTHROW) {
                // Fires once this object is less than 10 x units ahead of the player: at x 25 with
                // the player at 16, 25 - 10 = 15 < 16, so the flight starts.
                if( (transform.position.x - 10.0f) <  ResourcesCon.g_Player.transform.position.x ){
                    g = Instantiate(ResourcesCon.c_i_poco_item_fly_fruit_001) as GameObject;
                    g.transform.position = ResourcesCon.g_Player.transform.position;
                    g.transform.position = new Vector3(g.transform.position.x,g.transform.position.y,-10.0f);
                    Vector3 to = new Vector3(transform.position.x,transform.position.y,-10.0f);
                    StartCoroutine(GoFly(g.transform,0.8f,to,720.0f,PowBirth)); 
                        // Resetting the type stops a second flight next frame; b_birth stays
                        // false, so the fallback branch below can still set it later.
                        mChangeCoinType = ChangeCoinType._NONE;
                }
            }else if(mChangeCoinType == ChangeCoinType._POW) {
                // _POW converts in place with no flight. It converts only while the name is
                // "Change"; for any other name this branch sets nothing, and the fallback branch
                // below ends Update once the player is within 5.
                dieTime -= Time.deltaTime;
                if( dieTime < 0.0f || (transform.position.x < ResourcesCon.g_Player.transform.position.x + 5.0f)){
                    if(name == "Change"){
                        b_birth = true;
                        tk2dSpriteAnimator aniplay = GetComponent<tk2dSpriteAnimator>();
                        if( aniplay != null ) {
                                aniplay.Stop();
                        }

                        name = "LVFriut";
                        tk2dSprite sprite = GetComponent<tk2dSprite>();
                        sprite.SetSprite(66);
                        if(!UserData.LowEff){
                            GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
                            go.transform.position = transform.position + new Vector3(0,0,-10.0f);
                            Destroy(go,1);
                        }
                        if(UserData.EffSound){
                            ResourcesCon.ItemEat.Play();
                        }
        
                        
                    }
                }
            } else if(mChangeCoinType == ChangeCoinType._Chill) {
                    if( (transform.position.x - 10.0f) <  ResourcesCon.g_Player.transform.position.x ){
                    g = Instantiate(ResourcesCon.c_i_dr_hell_fly_mark_001) as GameObject;
                    g.transform.position = ResourcesCon.g_Player.transform.position;
                    g.transform.position = new Vector3(g.transform.position.x,g.transform.position.y,-10.0f);
                    Vector3 to = new Vector3(transform.position.x,transform.position.y,-10.0f);
                    StartCoroutine(GoFlyC(g.transform,0.8f,to,720.0f,ChillBirth)); 
                        mChangeCoinType = ChangeCoinType._NONE;
                }
            } else if(mChangeCoinType == ChangeCoinType._MoneyBag) {
                failEff(85,"CoinSC",MoneyBagBirth);
            }else if(mChangeCoinType == ChangeCoinType._Cloud) {
                failEff(23,"CoinSC",CloudBirth);
            }else if(mChangeCoinType == ChangeCoinType._CoinA) {
                failEff(86,"CoinSC",CoinABirth);
            }else if(mChangeCoinType == ChangeCoinType._CoinB) {
                failEff(87,"CoinSC",CoinBBirth);
            }else if(mChangeCoinType == ChangeCoinType._Bulls) {
                failEff(88,"CoinSC",BullsBirth);
            }else if(mChangeCoinType == ChangeCoinType._FoxBarrier) {
                failEff(91,"CoinSC",FoxBarrierBirth);
            }else if(mChangeCoinType == ChangeCoinType._GiftBox) {
                failEff(95,"CoinSC",GiftBoxBirth);
            }else if(mChangeCoinType == ChangeCoinType._Heart) {
                // The heart trigger reaches further, firing within 13 x units; the carrier keeps
                // the player's z plus 0.01 rather than -10.
                if( (transform.position.x - 13.0f ) <  ResourcesCon.g_Player.transform.position.x ){
                    g = Instantiate(ResourcesCon.c_i_Heart_abilityEff) as GameObject;
                    g.transform.position = ResourcesCon.g_Player.transform.position;
                    g.transform.position = new Vector3(g.transform.position.x,g.transform.position.y,g.transform.position.z + 0.01f);
                    Vector3 to = new Vector3(transform.position.x,transform.position.y,g.transform.position.z + 0.01f);
                    StartCoroutine(GoFly(g.transform,0.4f,to,720.0f,heartBirth)); 
                        mChangeCoinType = ChangeCoinType._NONE;
                }
            }
            // This chain runs after the first in the same frame, and its final else matches every
            // type not listed in it. That includes _NONE and all types handled above.
            if(mChangeCoinType == ChangeCoinType._BIGCOIN) {
                dieTime -= Time.deltaTime;
                if( dieTime < 0.0f || (transform.position.x < ResourcesCon.g_Player.transform.position.x + 5.0f)){
                    b_birth = true;
                    GameObject go2 = Instantiate(ResourcesCon.sitemTime) as GameObject;
                    tk2dSpriteAnimator aniplay = go2.GetComponent<tk2dSpriteAnimator>();
                    // Setting the default clip as well as playing it keeps "CoinAni2" as the clip
                    // the new coin falls back to.
                    aniplay.DefaultClipId = aniplay.Library.GetClipIdByName("CoinAni2");
                    aniplay.Play("CoinAni2");


                    // A "mine" object tilted past 100 degrees about z gets its coin 0.5 below
                    // instead of 0.5 above; any other object passes on its own position and
                    // rotation.
                    if (name == "mine") {
                        if (transform.eulerAngles.z > 100.0f) {
                            go2.transform.position = transform.position + new Vector3(0.0f,-0.5f,0.0f);

                        } else {
                            go2.transform.position = transform.position + new Vector3(0.0f,0.5f,0.0f);

                        }
                    } else {
                        go2.transform.position = transform.position;
                        go2.transform.rotation = transform.rotation;
                    }
                    
                    go2.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
                    go2.name = "Coin5";
                    // Destroy is deferred to the end of the frame, so the burst below can still
                    // read this transform's position.
                    Destroy(gameObject);

                    if(!UserData.LowEff){
                        GameObject go = (GameObject)Instantiate(ResourcesCon.c_i_item_boom);
                        go.transform.position = transform.position + new Vector3(0,0,-10.0f);
                        Destroy(go,1);
                    }
                }
            } else if(mChangeCoinType == ChangeCoinType._Star) {
                failEff(73,"CoinSC",star1Birth);
            }else if(mChangeCoinType == ChangeCoinType._ShowTime) {
                failEff(5,"CoinSC",ShowTimeBirth);
            } else if(mChangeCoinType == ChangeCoinType._Tteokguk) {
                // The two-argument overload takes the sprite from the ballon collection instead of
                // a named one.
                failEff(2,TteokgukBirth); 
            } else if(mChangeCoinType == ChangeCoinType._Emerald) {
                emeraldFailEff();
            } else {

                // Fallback: once this object is less than startDis (5) ahead of the player,
                // b_birth ends all further work in Update.
                if( transform.position.x - ResourcesCon.g_Player.transform.position.x < startDis ){
                b_birth = true;
                }
            }
        }
    }
    
    

    /// <summary>
    /// Trigger distance is 10 x units, widened to 100 while mItemFuc.b_fly is set. The carrier is
    /// the xmas effect for sprite 95 and the pet effect otherwise. A still sCoin copy showing
    /// spriteId rides on it as a child. Both start 1 unit left of and 10 above the player and fly
    /// for up to 0.8 seconds, after which AfterAc reshapes this object.
    /// </summary>
    private void failEff (int spriteId,string spriteC, System.Action AfterAc) {
        float distance = 10.0f;
        if( ResourcesCon.mItemFuc.b_fly) {
            distance = 100.0f;
        }

        if( (transform.position.x - distance) <  ResourcesCon.g_Player.transform.position.x ){
            
            if(spriteId == 95){
                g = Instantiate(ResourcesCon.p_i_xmasEff) as GameObject; 
            }else{
                g = Instantiate(ResourcesCon.c_i_pet_abilityEff) as GameObject;
            }
            GameObject start_go = Instantiate(ResourcesCon.sCoin) as GameObject;
            tk2dSpriteAnimator aniplay = start_go.GetComponent<tk2dSpriteAnimator>();
            if( aniplay == null ) {
                
            } else {
                    aniplay.enabled = false;
            }

            tk2dSprite sprite = start_go.GetComponent<tk2dSprite>();
            // A null collection name keeps the copy's current collection and changes only the
            // sprite id.
            if(spriteC != null){
            sprite.SetSprite(Util.CollectionDataLoad(spriteC),spriteId);
            }else{
            sprite.SetSprite(spriteId);
            
            }
            start_go.transform.parent = g.transform;
            start_go.transform.localPosition = new Vector3(0.0f,0.0f,-0.1f);
            g.transform.position = new Vector3(ResourcesCon.g_Player.transform.position.x - 1.0f,ResourcesCon.g_Player.transform.position.y + 10.0f,-10.0f);
            // The landing point is randomly up to 0.8 right and up of this object. Because the
            // Birth methods then move this object to g's position minus 0.1 in y, the converted
            // item ends up 0 to 0.8 right and -0.1 to 0.7 up from where it stood.
            Vector3 to = new Vector3(transform.position.x + Random.Range(0.0f,0.8f) ,transform.position.y+ Random.Range(0.0f,0.8f) ,-10.0f);
            StartCoroutine(GoFly2(g.transform,0.8f,to,0.0f,AfterAc));
            // The child's local position lerps toward zero while it spins to 720 degrees about y.
            // Since it starts at local (0, 0, -0.1), only its z changes, and it stays centred on
            // the carrier.
            StartCoroutine(GoFly2(start_go.transform,0.8f,Vector3.zero,720.0f)); 
            BoxCollider box = start_go.GetComponent<BoxCollider>();
            // The copy's collider is turned off, presumably so the flying copy cannot act as a
            // pickup.
            box.enabled = false;
            mChangeCoinType = ChangeCoinType._NONE;
        }
        
    }

    /// <summary>
    /// Same flight as the overload above, but it always uses the pet effect and shows spriteId from
    /// the ballon collection at 0.01 scale.
    /// </summary>
    private void failEff (int spriteId, System.Action AfterAc) {
        float distance = 10.0f;
        if( ResourcesCon.mItemFuc.b_fly) {
            distance = 100.0f;
        }

        if( (transform.position.x - distance) <  ResourcesCon.g_Player.transform.position.x ){
            
                g = Instantiate(ResourcesCon.c_i_pet_abilityEff) as GameObject;


            GameObject start_go = Instantiate(ResourcesCon.sCoin) as GameObject;
            tk2dSpriteAnimator aniplay = start_go.GetComponent<tk2dSpriteAnimator>();
            if( aniplay == null ) {
                
            } else {
                    aniplay.enabled = false;
            }

            tk2dSprite sprite = start_go.GetComponent<tk2dSprite>();
            tk2dSprite sprite2 = ResourcesCon.ballon.GetComponent<tk2dSprite>();
            sprite.SetSprite(sprite2.Collection,spriteId);
            sprite.scale = new Vector3(0.01f,0.01f,1);

            start_go.transform.parent = g.transform;
            start_go.transform.localPosition = new Vector3(0.0f,0.0f,-0.1f);
            g.transform.position = new Vector3(ResourcesCon.g_Player.transform.position.x - 1.0f,ResourcesCon.g_Player.transform.position.y + 10.0f,-10.0f);
            Vector3 to = new Vector3(transform.position.x + Random.Range(0.0f,0.8f) ,transform.position.y+ Random.Range(0.0f,0.8f) ,-10.0f);
            StartCoroutine(GoFly2(g.transform,0.8f,to,0.0f,AfterAc));
            StartCoroutine(GoFly2(start_go.transform,0.8f,Vector3.zero,720.0f)); 
            BoxCollider box = start_go.GetComponent<BoxCollider>();
            box.enabled = false;
            mChangeCoinType = ChangeCoinType._NONE;
        }
        
    }
    /// <summary>
    /// Emerald flies this object itself rather than a carrier: 10 units straight down to z 0 over
    /// up to 0.8 seconds, with the same distance trigger as failEff. It then calls EmeraldBirth; g
    /// is never used.
    /// </summary>
    private void emeraldFailEff () {
        float distance = 10.0f;
        if( ResourcesCon.mItemFuc.b_fly) {
            distance = 100.0f;
        }

        if( (transform.position.x - distance) <  ResourcesCon.g_Player.transform.position.x ){
            Vector3 to = new Vector3(transform.position.x ,transform.position.y - 10.0f,0.0f);
            StartCoroutine(GoFly2(transform,0.8f,to,0.0f,EmeraldBirth));
            mChangeCoinType = ChangeCoinType._NONE;
        }
        
    }   

    /// <summary>
    /// Removes the object five seconds after its downward flight ends.
    /// </summary>
    private void EmeraldBirth () {
        Destroy(gameObject,5.0f);
    }
}

using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
public class AssetBundleLoad : MonoBehaviour {
	
	private static AssetBundleLoad _instance;
	public static AudioSource gameBg;
	/// <summary>
	/// Loaded bundles keyed by URL or path; a key is added only after a download succeeds, so
	/// loaders poll this dictionary to learn that a bundle is ready.
	/// </summary>
	public static Dictionary<string, AssetBundle> AssetBundleDic=new Dictionary<string,AssetBundle>();
	/// <summary>
	/// URLs whose download is under way, each stored with 0. A loader that finds its URL here skips
	/// its own download and waits on AssetBundleDic instead.
	/// </summary>
	public static Dictionary<string, int> AssetBundleLoadIng=new Dictionary<string, int>();
	/// <summary>
	/// Sprite collections already pulled out of bundles, keyed by collection name alone, so
	/// same-named collections in two bundles share one entry.
	/// </summary>
	public static Dictionary<string, tk2dSpriteCollectionData> AssetBundleLoadCData=new Dictionary<string, tk2dSpriteCollectionData>();
	public static bool loading=false;
	public static AssetBundleLoad Instance
	{
		get
		{
			// Unity's bool test also treats a destroyed component as missing, so a destroyed
			// instance is found again or rebuilt.
			if(!_instance)
			{
				_instance = FindObjectOfType(typeof(AssetBundleLoad)) as AssetBundleLoad;
				if(!_instance)
				{
					GameObject mObj=new GameObject();
   					mObj.name="AssetBundleLoad";
					_instance = mObj.AddComponent(typeof(AssetBundleLoad)) as AssetBundleLoad;
					// Keeps the host object across scene loads, so coroutines started on it are
					// not stopped by a scene change.
					DontDestroyOnLoad(_instance);
				}
			}
			return _instance;
		}
	}
	public static void AssetBundleInit(){
	}
	public void spriteLoad(tk2dSprite Gobj,int bundleId,string CollectionDataName,int id = 0){
		// The optional complete callback is not passed through, so callers of this overload get no
		// completion notice.
		StartCoroutine(spriteLoadE(Gobj,bundleId,CollectionDataName, id));
	}
	/// <summary>
	/// Downloads one bundle and waits until it is in AssetBundleDic, for callers that yield on it;
	/// it ignores the loading flag and does not check whether the bundle is already loaded or being
	/// fetched.
	/// </summary>
	public static IEnumerator BundleLoad(int bundleId){

		string bundleName=UserData.mServerInfoData.ResouceData[bundleId].Url;
		if(!AssetBundleLoadIng.ContainsKey(bundleName))
		{
			AssetBundleLoadIng.Add(bundleName,0);
		}
		WWW www=WWW.LoadFromCacheOrDownload(bundleName,UserData.mServerInfoData.ResouceData[bundleId].version);
		yield return www;
		if(www.isDone && www.error==null)
		{
			// An existing entry for the URL is kept, and the new bundle is not stored.
			if(!AssetBundleDic.ContainsKey(bundleName))
			{
				AssetBundleDic.Add(bundleName,www.assetBundle);
			}
		}
		else
		{
			Debug.Log(bundleName+" Loading fail");
		}
		AssetBundleLoadIng.Remove(bundleName);
		// The do-while always yields at least one frame; after a failed download the key never
		// appears, so the coroutine ends only once waitingTime passes 20 seconds of
		// Time.deltaTime.
		float waitingTime=0f;
		do {

			waitingTime += Time.deltaTime;
			yield return (0);
			if (waitingTime > 20f) {
				Debug.Log(bundleName+" Loading Error");
				break;
			}
		} while (!AssetBundleDic.ContainsKey(bundleName));

	}

	public static IEnumerator spriteLoadE(tk2dSprite Gobj,int bundleId,string CollectionDataName,int id,Action complete=null){
		// 하나만
		do {
			yield  return (0);
		} while (loading);
		loading = true;

		bool b_end = false;

		// A cached collection is applied at once and the bundle is not touched.
		if (AssetBundleLoadCData.ContainsKey(CollectionDataName)) {
			// A Unity object destroyed by unLoad(true) compares equal to null, so the stale entry
			// is dropped and the collection is loaded again below.
			if (AssetBundleLoadCData[CollectionDataName] == null) {
				AssetBundleLoadCData.Remove(CollectionDataName);
			} else {
				if(Gobj!=null){
					Gobj.SetSprite(AssetBundleLoadCData[CollectionDataName],id);
				}
				if (complete != null) {
					complete();
				}
				b_end=true;
			}
		}

		if (!b_end) {
			
			Debug.Log("bundleId "+bundleId+" Gobj "+Gobj);
			string bundleName = UserData.mServerInfoData.ResouceData[bundleId].Url;
			// Only the first caller for a URL downloads; a caller that finds the bundle loaded or
			// its download running goes straight to the polling loop.
			if (!AssetBundleDic.ContainsKey(bundleName) && !AssetBundleLoadIng.ContainsKey(bundleName)) {
				
				AssetBundleLoadIng.Add(bundleName, 0);

				WWW www = WWW.LoadFromCacheOrDownload (bundleName, UserData.mServerInfoData.ResouceData [bundleId].version);
				yield return www;
				if (www.isDone && www.error==null) {
					AssetBundleDic.Add (bundleName, www.assetBundle);
				}
				AssetBundleLoadIng.Remove (bundleName);

			}

			float waitingTime = 0f;
			do {
				waitingTime += Time.deltaTime;
				yield return (0);
				if (waitingTime > 20f) {
					Debug.Log(bundleName+" Loading Error");
					break;
				}
			} while (!AssetBundleDic.ContainsKey(bundleName));
			// If the bundle did not arrive within the timeout, or the collection is missing, the
			// sprite is left as it was and complete is not called.
			if (AssetBundleDic.ContainsKey(bundleName)) {
				tk2dSpriteCollectionData mCd = AssetBundleDic[bundleName].Load (CollectionDataName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
				if(mCd!=null){
					if (!AssetBundleLoadCData.ContainsKey (CollectionDataName)) {
						AssetBundleLoadCData.Add (CollectionDataName, mCd);
					} else {
						Debug.Log ("CollectionDataName " + CollectionDataName);
					}
					if(Gobj!=null){

						Gobj.SetSprite(mCd,id);
					}

					if (complete != null) {
						complete();
					}
				}else{

					Debug.Log("CollectionDataName "+CollectionDataName+" "+bundleId+" "+UserData.mServerInfoData.ResouceData[bundleId].Url);
				}
			}
		}

		loading = false;

	}
	public static void unLoad(string name){
		// Unload(true) also destroys objects already loaded from the bundle; cached entries in
		// AssetBundleLoadCData then compare equal to null and get reloaded.
		if(AssetBundleDic.ContainsKey(name)){
			if((AssetBundleDic[name]!=null)){
				AssetBundleDic[name].Unload(true);
			}
		}
		// Both tables are cleared even when the name was absent, so a later loader downloads the
		// bundle again.
		AssetBundleDic.Remove(name);
		AssetBundleLoadIng.Remove(name);
	}
	public static void unLoad(int bundleId){
		unLoad(UserData.mServerInfoData.ResouceData[bundleId].Url);

	}
	public static void unLoadBundle(string name){
		if(AssetBundleDic.ContainsKey(name)){

			// Unload(false) frees only the bundle, so collections already loaded stay in use and
			// in AssetBundleLoadCData.
			AssetBundleDic[name].Unload(false);

		}
		AssetBundleDic.Remove(name);
		AssetBundleLoadIng.Remove(name);
	}
	public static void unLoadBundle(int bundleId){
		unLoadBundle(UserData.mServerInfoData.ResouceData[bundleId].Url);

	}
	public static void unLoadAll(){
		// Keys are copied first because unLoad removes entries, and removing them while
		// enumerating the dictionary would throw.
		List<string> mKey=new List<string>();
		foreach(KeyValuePair<string,AssetBundle> mabe in AssetBundleDic)
		{
			mKey.Add(mabe.Key);
		}
		for(int i=0;i<mKey.Count;i++){
			unLoad(mKey[i]);
		}
	}
	public static IEnumerator LoadsoundE(GameObject gObj,int bundleId,string FileName)
	{
		print(FileName);
		do {
			yield  return (0);
		} while (loading);
		loading = true;
		
		bool b_end = false;
	
		
		// b_end is never set in this method, so the load always runs.
		if (!b_end) {
			
			string bundleName = UserData.mServerInfoData.ResouceData[bundleId].Url;
			if (!AssetBundleDic.ContainsKey(bundleName) && !AssetBundleLoadIng.ContainsKey(bundleName)) {
				AssetBundleLoadIng.Add(bundleName, 0);
				
				WWW www = WWW.LoadFromCacheOrDownload (bundleName, UserData.mServerInfoData.ResouceData [bundleId].version);
				yield return www;
				if (www.isDone && www.error==null) {
					AssetBundleDic.Add (bundleName, www.assetBundle);
				}
				AssetBundleLoadIng.Remove (bundleName);
			}
			
			float waitingTime = 0f;
			do {
				waitingTime += Time.deltaTime;
				yield return (0);
				if (waitingTime > 20f) {
					Debug.Log(bundleName+" Loading Error");
					break;
				}
			} while (!AssetBundleDic.ContainsKey(bundleName));
			if (AssetBundleDic.ContainsKey(bundleName)) {
				bool b_same=false;
				AudioSource[] mAudioSources=gObj.GetComponents<AudioSource>();
				AudioSource mAudioSource=null;
				if(mAudioSources!=null&&mAudioSources.Length>0){
					// If several AudioSources hold a clip with this name, the last match is used
					// and no new source is added.
					for(int i=0;i<mAudioSources.Length;i++){
						if(mAudioSources[i].clip!=null&&mAudioSources[i].clip.name==FileName){
							b_same=true;
							MonoBehaviour.print(1);
							mAudioSource=mAudioSources[i];
						}
					}
				}
				if(!b_same){
					// With no match, each call adds another AudioSource and loads its clip by name
					// from the bundle.
					mAudioSource= gObj.AddComponent<AudioSource>();
					mAudioSource.clip=AssetBundleDic[bundleName].Load (FileName, typeof(AudioClip)) as AudioClip;
				}
				
				// BG_001 is stored but neither looped nor played here; every other clip loops and
				// plays at once.
				if(mAudioSource !=null){
					if(FileName!="BG_001"){
						mAudioSource.loop=true;
						mAudioSource.Play();
					}
				}
				if(FileName=="BG_001"){
					MonoBehaviour.print(1231545);
					
					ResourcesCon.ShowTimeSound=mAudioSource;
				}else{
					ResourcesCon.BGSound=mAudioSource;
				}
			}
		}

		
		loading = false;
	}


	public void Loadsound(GameObject Gobj,int bundleId,string FileName)
	{
		StartCoroutine(LoadsoundE(Gobj, bundleId, FileName));
	}
	public void spriteLoad(tk2dBaseSprite Gobj,string bundlePath,string CollectionDataName,int id,Action complete=null){
		StartCoroutine(spriteLoadE(Gobj, bundlePath,CollectionDataName, id,complete));
	}
	public static IEnumerator spriteLoadE(tk2dBaseSprite Gobj,string bundlePath,string CollectionDataName,int id,Action complete=null){
		// 하나만
		do {
			yield  return (0);
		} while (loading);
		loading = true;

		bool b_end = false;

		if (AssetBundleLoadCData.ContainsKey(CollectionDataName)) {
			if (AssetBundleLoadCData[CollectionDataName] == null) {
				Debug.Log(CollectionDataName+" null ");
				AssetBundleLoadCData.Remove(CollectionDataName);
			} else {
				if(Gobj!=null){
					Gobj.SetSprite(AssetBundleLoadCData[CollectionDataName],id);
				}
				if (complete != null) {
					complete();
				}
				b_end=true;
			}
		}

		if (!b_end) {
			// Same flow as the bundleId overload, but bundlePath is both the dictionary key and
			// the URL, with version 0 passed to the cache.
			string bundleName =bundlePath;
			if (!AssetBundleDic.ContainsKey(bundleName) && !AssetBundleLoadIng.ContainsKey(bundleName)) {
				AssetBundleLoadIng.Add(bundleName, 0);

				WWW www = WWW.LoadFromCacheOrDownload (bundleName, 0);
				yield return www;
				if (www.isDone &&www.error==null) {
					AssetBundleDic.Add (bundleName, www.assetBundle);
				}
				AssetBundleLoadIng.Remove (bundleName);
			}

			float waitingTime = 0f;
			do {
				waitingTime += Time.deltaTime;
				yield return (0);
				if (waitingTime > 20f) {
					Debug.Log(bundleName+" Loading Error");
					break;
				}
			} while (!AssetBundleDic.ContainsKey(bundleName));
			if (AssetBundleDic.ContainsKey(bundleName)) {
				tk2dSpriteCollectionData mCd = AssetBundleDic[bundleName].Load (CollectionDataName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
				if(mCd!=null){
					if (!AssetBundleLoadCData.ContainsKey (CollectionDataName)) {
						AssetBundleLoadCData.Add (CollectionDataName, mCd);
					} else {
						Debug.Log ("CollectionDataName " + CollectionDataName);
					}
					if(Gobj!=null){
						
						Gobj.SetSprite(mCd,id);
					}
					
					if (complete != null) {
						complete();
					}
				}else{
					
					Debug.Log("CollectionDataName "+CollectionDataName);
				}
			}
		}

		loading = false;

	}
	public void spriteAniLoad(tk2dSpriteAnimationClip Gobj,string bundlePath,string[] CollectionDataName,int[] id,Action complete=null){
		StartCoroutine(spriteAniLoadE(Gobj, bundlePath,CollectionDataName, id,complete));
	}
	public static IEnumerator spriteAniLoadE(tk2dSpriteAnimationClip Gobj,string bundlePath,string[] CollectionDataName,int[] id,Action complete=null){
		// 하나만
		do {
			yield  return (0);
		} while (loading);
		loading = true;
		
		// CollectionDataName, id and Gobj.frames share the index mi, so id and frames need at
		// least as many entries as names; complete runs once per resolved frame, so three names
		// found give three calls.
		for(int mi=0;mi<CollectionDataName.Length;mi++){
			// Each frame is looked up on its own; a cached one does not skip the frames after it.
			bool b_end = false;
			if (AssetBundleLoadCData.ContainsKey(CollectionDataName[mi])) {
				if (AssetBundleLoadCData[CollectionDataName[mi]] == null) {
					Debug.Log(CollectionDataName[mi]+" null ");
					AssetBundleLoadCData.Remove(CollectionDataName[mi]);
				} else {
					if(Gobj!=null){
						Gobj.frames[mi].spriteCollection=AssetBundleLoadCData[CollectionDataName[mi]];
						Gobj.frames[mi].spriteId=id[mi];
					}
					if (complete != null) {
						complete();
					}
					b_end=true;
				}
			}
			
			if (!b_end) {
				string bundleName =bundlePath;
				// The bundle is fetched at most once; later frames find it in AssetBundleDic but
				// still yield one frame in the polling loop.
				if (!AssetBundleDic.ContainsKey(bundleName) && !AssetBundleLoadIng.ContainsKey(bundleName)) {
					AssetBundleLoadIng.Add(bundleName, 0);
					
					WWW www = WWW.LoadFromCacheOrDownload (bundleName, 0);
					yield return www;
					if (www.isDone && www.error==null) {
						AssetBundleDic.Add (bundleName, www.assetBundle);
					}
					AssetBundleLoadIng.Remove (bundleName);
				}
				
				float waitingTime = 0f;
				do {
					waitingTime += Time.deltaTime;
					yield return (0);
					if (waitingTime > 20f) {
						Debug.Log(bundleName+" Loading Error");
						break;
					}
				} while (!AssetBundleDic.ContainsKey(bundleName));
				if (AssetBundleDic.ContainsKey(bundleName)) {
					tk2dSpriteCollectionData mCd = AssetBundleDic[bundleName].Load (CollectionDataName[mi], typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
					if(mCd!=null){
						if (!AssetBundleLoadCData.ContainsKey (CollectionDataName[mi])) {
							AssetBundleLoadCData.Add (CollectionDataName[mi], mCd);
						} else {
							Debug.Log ("CollectionDataName " + CollectionDataName);
						}
						if(Gobj!=null){	
							Gobj.frames[mi].spriteCollection=AssetBundleLoadCData[CollectionDataName[mi]];
							Gobj.frames[mi].spriteId=id[mi];
						}
						
						if (complete != null) {
							complete();
						}
					}else{

						Debug.Log("CollectionDataName "+CollectionDataName);
					}
				}
			}
		}
		
		loading = false;
		
	}
}

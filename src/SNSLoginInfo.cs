using UnityEngine;

/// <summary>
/// A saved account in one of the two slots of the login list (PlayerPrefs). Type 0 is an
/// ID/password account, any other a social one.
/// </summary>
public class SNSLoginInfo
{
	public enum TYPE { Kakao = 1, Native = 2 }

	public string ID;
	public string Pass;
	public int Type;

	public SNSLoginInfo(int slot)
	{
		ID = PlayerPrefs.GetString("SNSLoginInfo" + slot + "ID", string.Empty);
		Pass = PlayerPrefs.GetString("SNSLoginInfo" + slot + "Pass", string.Empty);
		Type = PlayerPrefs.GetInt("SNSLoginInfo" + slot + "Type", 0);
	}

	public SNSLoginInfo(TYPE slot) : this((int)slot) { }

	public void save(int slot)
	{
		PlayerPrefs.SetString("SNSLoginInfo" + slot + "ID", ID);
		PlayerPrefs.SetString("SNSLoginInfo" + slot + "Pass", Pass);
		PlayerPrefs.SetInt("SNSLoginInfo" + slot + "Type", Type);
		PlayerPrefs.Save();
	}

	public void save(TYPE slot) { save((int)slot); }
}

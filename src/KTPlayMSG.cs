/*
 * A tk2d button opens the KTPlay view, and each frame, only in a scene whose name contains
 * "Menu0403", the red marker is shown or hidden to match the static isShowRed flag.
 */
using System;
using UnityEngine;

public class KTPlayMSG : MonoBehaviour
{
	public tk2dUIItem u_Btn_msg;

	public GameObject g_red;

	public static bool isShowRed = false;

	private void OnEnable()
	{
		this.u_Btn_msg.OnClick += new Action(this.f_msg);
	}

	private void OnDisable()
	{
		this.u_Btn_msg.OnClick -= new Action(this.f_msg);
	}

	private void f_msg()
	{
		KTPlay.Show();
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Application.loadedLevelName.Contains("Menu0403"))
		{
			if (KTPlayMSG.isShowRed)
			{
				if (!this.g_red.activeSelf)
				{
					this.g_red.SetActive(true);
				}
			}
			else if (this.g_red.activeSelf)
			{
				this.g_red.SetActive(false);
			}
		}
	}
}

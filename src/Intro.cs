using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Intro : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// Unity runs Start as a coroutine, so the menue scene loads two seconds after startup.
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("menue");
	}

	public virtual void Update()
	{
		// Space, Escape or Return skips the wait and loads it at once.
		if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Return))
		{
			Application.LoadLevel("menue");
		}
	}
}

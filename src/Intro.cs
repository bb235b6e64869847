using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Intro : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// Unity runs Start as a coroutine because it returns IEnumerator.
		yield return new WaitForSeconds(2f);
		global::UnityEngine.Application.LoadLevel("menue");
	}

	public virtual void Update()
	{
		if (global::UnityEngine.Input.GetKeyDown(KeyCode.Space) || global::UnityEngine.Input.GetKeyDown(KeyCode.Escape) || global::UnityEngine.Input.GetKeyDown(KeyCode.Return))
		{
			// Skipping with a key does not stop the Start coroutine, but loading a scene destroys
			// this object and ends it.
			global::UnityEngine.Application.LoadLevel("menue");
		}
	}
}

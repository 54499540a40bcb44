/*
 * A serializable MonoBehaviour with six private UILabel fields; Unity calls Start and Update on
 * it, and each of those methods returns immediately.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class namePremio : MonoBehaviour
{
	private UILabel nameGinete1;
	private UILabel nameGinete2;
	private UILabel nameGinete3;
	private UILabel animal1;
	private UILabel animal2;
	private UILabel animal3;

	public namePremio()
	{
	}

	public virtual void  Start()
	{
		return;
	}

	public virtual void  Update()
	{
		return;
	}

	public virtual void  Main()
	{
		return;
	}
}

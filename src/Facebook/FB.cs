/*
 * Declares Facebook callback delegate types and an enum that picks between adding new or returning
 * null.
 */
using UnityEngine;

namespace Facebook
{
	public delegate void HideUnityDelegate(bool isUnityShown);

	public delegate void InitDelegate();

	public enum IfNotExist
	{
		AddNew,
		ReturnNull
	}

	public delegate void FacebookDelegate(FBResult result);
}

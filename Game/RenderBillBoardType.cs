/*
 * Enumerates billboard orientation choices: Normal, Horizontal or Vertical.
 */
using UnityEngine;

public enum RenderBillBoardType
{
	Normal,
	Horizontal,
	Vertical
}

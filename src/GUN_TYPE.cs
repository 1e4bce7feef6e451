/*
 * Enumerates the six gun kinds available to game code.
 */
using UnityEngine;

public enum GUN_TYPE {M4A1 ,  SNIPER , AK47, SNIPERHIDDEN,HKGUN,M9GUN,};

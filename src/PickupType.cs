/*
 * Lists two pickup kinds, stored as int values: Health = 0 and FuelCell = 1.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
public enum PickupType  : int {
	Health,
	FuelCell,
}

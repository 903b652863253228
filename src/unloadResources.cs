/*
 * Frees unreferenced loaded assets once, when this component starts.
 */
using UnityEngine;
using System;

[System.Serializable]
public class unloadResources : MonoBehaviour {

public void Start () {
Resources.UnloadUnusedAssets();
}
}

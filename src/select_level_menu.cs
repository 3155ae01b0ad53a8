/*
 * Declares a MonoBehaviour with one assignable GameObject field, loadingScreen, and no logic.
 */
using UnityEngine;
[System.Serializable]
public class select_level_menu : MonoBehaviour {
	public GameObject loadingScreen;
}

/*
 * Declares LoadAdsense, a MonoBehaviour with no fields or methods.
 */
using UnityEngine;

public class LoadAdsense : MonoBehaviour {

}

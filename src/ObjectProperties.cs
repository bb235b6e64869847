/*
 * Stores an integer id on a game object as a public field.
 */
using UnityEngine;

public class ObjectProperties : MonoBehaviour {

    public int id;

}

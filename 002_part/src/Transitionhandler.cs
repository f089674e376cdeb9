/*
 * Declares an empty MonoBehaviour with no fields, state or behavior.
 */
using UnityEngine;

public class Transitionhandler : MonoBehaviour 
{
}

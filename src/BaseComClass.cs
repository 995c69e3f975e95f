/*
 * Delegate type for a parameterless method that returns a MonoBehaviour of type T.
 */
using UnityEngine;

public delegate T BaseComClass<T>() where T : MonoBehaviour;

/*
 * Component with no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class Button_Turbo : MonoBehaviour
{
}

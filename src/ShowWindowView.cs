/*
 * Declares ShowWindowView as a MonoBehaviour subclass with no members of its own.
 */
using UnityEngine;
using Games.UnityBall.Entity;
using LitJson;

public class ShowWindowView : MonoBehaviour
{

}

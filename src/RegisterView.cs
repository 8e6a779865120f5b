/*
 * Declares RegisterView as a BaseScript subclass that adds no members of its own.
 */
using UnityEngine;
using Entity.Response;
using Entity;
using LitJson;
using Games.UnityBall.Entity;

public class RegisterView : BaseScript
{

}

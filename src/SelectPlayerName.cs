/*
 * Declares SelectPlayerName as a BaseScript subclass that adds no members of its own.
 */
using UnityEngine;
using Entity.Response;
using Entity;
using Games.UnityBall.Entity;
using LitJson;

public class SelectPlayerName : BaseScript
{
}

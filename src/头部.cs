using UnityEngine;

/// <summary>
/// The head of a body part; an explosion sets its hp to 0 beside 身体's.
/// </summary>
public class 头部 : HP
{
}

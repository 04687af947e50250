using UnityEngine;

/// <summary>
/// Per-level data of the farming levels, kept as an asset. levelObjectives is read by level number 0–9.
/// </summary>
[CreateAssetMenu]
public class GameSimStudio : ScriptableObject
{

	public static GameSimStudio instance;
	public int[] levelTimes;
	public string[] levelObjectives;
}

/*
 * Asset holding per-level time limits and objective strings, indexed by level.
 */
using UnityEngine;

[CreateAssetMenu]
public class GameSimStudioC : ScriptableObject
{

	public static GameSimStudioC instance;
	public int[] levelTimes;
	public string[] levelObjectives;
}

/*
 * Moves an obstacle back and forth each frame between its start and an offset end point, easing
 * toward the current target. Movement stops once GoalDetectScript reports a hit.
 */
using UnityEngine;

public class MoveObstacleSidewaysScript: MonoBehaviour {

	private Transform thisObstacle;
	private Vector3 end;
	private Vector3 endChange;
	private Vector3 startP;
	private Vector3 startPChange;
	private bool isEnd;

	public float distanceSide;
	public float distanceUp;
	public float distanceDepth;
	public float speed;
	
	private Transform goal;
	private GoalDetectScript gds;

	void Start () 
	{
		thisObstacle = GetComponent<Transform>();
		isEnd = false;
		// Depth offsets x, up offsets y and side offsets z. For example, start (0,0,0) with
		// distanceSide 10 gives end (0,0,10).
		end = new Vector3(thisObstacle.localPosition.x + distanceDepth, thisObstacle.localPosition.y + distanceUp, thisObstacle.localPosition.z + distanceSide);
		startP = thisObstacle.localPosition;

		goal = GameObject.Find("GoalLine").GetComponent<Transform>();
		gds = goal.GetComponent<GoalDetectScript>();
	}

	void Update () 
	{
		if(gds.getGoalHit() == false)
		{
			if(isEnd == true)
			{		
				thisObstacle.localPosition = Vector3.LerpUnclamped(thisObstacle.localPosition, startP, Time.deltaTime * speed);
			}
			else
			{
				thisObstacle.localPosition = Vector3.Slerp(thisObstacle.localPosition, end, Time.deltaTime * speed);
			}

			Debug.Log(end.x - thisObstacle.localPosition.x);

			// Direction flips within 3 units of a target. If start and end are less than 6 apart,
			// both checks can pass, and the start check, which runs last, wins.
			if(Vector3.Distance(thisObstacle.localPosition, end)  < 3)
			{
				isEnd = true;
			}

			if(Vector3.Distance(thisObstacle.localPosition, startP)  < 3)
			{
				isEnd = false;
			}
		}
	}
}

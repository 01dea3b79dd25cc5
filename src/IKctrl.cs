/*
 * Pins the left hand's IK goal to target's position and rotation at full weight; it runs in
 * Unity's IK pass and is also called from Update.
 */
using UnityEngine;

public class IKctrl : MonoBehaviour 
{
		public Animator animator;
		public Transform target;

		// Use this for initialization
		void Start () 
		{
		
		}
	
		// Update is called once per frame
		void Update () 
		{
				OnAnimatorIK(0);
		}


		void OnAnimatorIK(int layerIndex)
		{
				if (animator) 
				{

						animator.SetIKPosition(AvatarIKGoal.LeftHand, target.position);
						animator.SetIKRotation(AvatarIKGoal.LeftHand,target.rotation);
						animator.SetIKPositionWeight(AvatarIKGoal.LeftHand,1);
						animator.SetIKRotationWeight(AvatarIKGoal.LeftHand,1);

				}
		}
}

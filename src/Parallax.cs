/*
 * Moves a layer each frame from the device tilt while keeping it inside a box. The accelerometer x
 * and y are capped at unit length and doubled, then scaled per axis by speed and direction. The
 * axes are swapped when horizontalMoveVertical is set. The step is then clamped against the bounds
 * and finally multiplied by deltaTime.
 */
using System;
using UnityEngine;

public class Parallax : MonoBehaviour
{
	public bool horizontalMoveVertical = false;
	
	
	public Vector2 speed = new Vector2(2, 2);
	
	public Vector2 direction = new Vector2(-1, 0);
	public float minX = -0.8f;
	public float minY = -0.8f;
	public float maxX = 0.8f;
	public float maxY = 0.8f;
	
	private void Update()
	{
		float x,y;
		Vector3 accel = Vector3.zero;
		accel.x = Input.acceleration.x;
		accel.y = Input.acceleration.y;

		if (accel.sqrMagnitude > 1f){
			accel.Normalize();
		}
		x = accel.x * 2f;
		y = accel.y * 2f;
		float translateX = this.speed.x * this.direction.x * x;
		float translateY = this.speed.y * this.direction.y * y;

		if (horizontalMoveVertical)
		{
			translateX = this.speed.x * this.direction.x * y;
			translateY = this.speed.y * this.direction.y * x;
		}
		
		
		// The per-second step is clamped before deltaTime scales it, so the layer closes only part
		// of the gap each frame. For example, x at -0.5 with a step of -1.2 and minX -0.8 gives
		// -0.3, which becomes about -0.005 at 60 fps.
		if (translateX + base.transform.position.x > this.maxX)
		{
			translateX = this.maxX - base.transform.position.x;
		}
		if (translateX + base.transform.position.x < this.minX)
		{
			translateX = this.minX - base.transform.position.x;
		}
		if (translateY + base.transform.position.y > this.maxY)
		{
			translateY = this.maxY - base.transform.position.y;
		}
		if (translateY + base.transform.position.y < this.minY)
		{
			translateY = this.minY - base.transform.position.y;
		}
		Vector3 v = new Vector3(translateX, translateY, 0f);
		v *= Time.deltaTime;
		base.transform.Translate(v);
	}
}

/*
 * Turns the first touch or, in the macOS editor, the mouse drag into yaw x and pitch y, ignoring
 * input in the top 400 pixels. Each frame the transform orbits distance units behind a point that
 * eases toward the target.
 */
using UnityEngine;

[System.Serializable]
public partial class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance, height, heightDamping, rotationDamping, x, y;
	public int yMinLimit, yMaxLimit;
	public Vector3 startPosition, offset, targetPos;

	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
		yMinLimit = -20;
		yMaxLimit = 80;
	}

	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.OSXEditor) {
			
			if (!(Input.mousePosition.y >= Screen.height - 400)) {
				if (Input.GetMouseButtonDown(0)) {
					startPosition = Input.mousePosition;
				}
				
				if (Input.GetMouseButton(0)) {
					offset = Input.mousePosition - startPosition;
					x += (offset.x * 0.95f);
					y += (offset.y * 0.95f);
					y = ClampAngle(y, yMinLimit, yMaxLimit);
				}
				
				// Re-basing every frame makes offset a per-frame delta, so a 10-pixel move adds
				// 9.5 degrees.
				startPosition = Input.mousePosition;
			}
		} else {
			if (Input.touchCount > 0) {
				
				Touch touch = Input.GetTouch(0);
				if (!(touch.position.y >= Screen.height - 400)) {
					if (touch.phase == TouchPhase.Began) {
						startPosition = touch.position;
					}
					
					if (touch.phase == TouchPhase.Moved) {
						offset = touch.position - (Vector2)startPosition;
						x += (offset.x * 0.95f);
						y += (offset.y * 0.95f);
						y = ClampAngle(y, yMinLimit, yMaxLimit);
					}
					
					startPosition = touch.position;
				}
			}
		}
		
		
		Quaternion rotation = Quaternion.Euler(-y, x, 0);
		// At 60 fps the factor is about 0.033, closing roughly 3% of the gap each frame.
		targetPos = Vector3.Lerp(targetPos, target.position + new Vector3(0, 3, 3), Time.deltaTime * 2f);
		this.transform.rotation = rotation;
		this.transform.position = (rotation * (Vector3.forward * (-distance)) + targetPos);
	}

	public static float ClampAngle(float angle, float min, float max)
	{
		// Shifts by 360 at most once, so -370 becomes -10 before clamping to the limits.
		if(!(angle >= -360) )
		{
			angle += 360;
		}
		if(!(angle <= 360) )
		{
			angle -= 360;
		}
		return Mathf.Clamp(angle, min, max);
	}

}

// Plays Unity's part: starts SmoothFollow and runs a frame for each line of standard input.
using UnityEngine;

public static class Player
{
	public static void Main(string[] args)
	{
		Application.platform = System.Enum.Parse<RuntimePlatform>(args[0]);
		Screen.height = 768;
		Time.deltaTime = 1f / 60;
		SmoothFollow camera = new SmoothFollow();
		camera.target = new Transform();
		string line;
		while ((line = System.Console.ReadLine()) != null) {
			string[] frame = line.Split(' ');
			// The first five space-separated fields parse as floats: target x, y, z, then pointer
			// x, y; the sixth word is the touch phase.
			float[] value = System.Array.ConvertAll(frame[..5], float.Parse);
			camera.target.position = new Vector3(value[0], value[1], value[2]);
			Input.mousePosition = new Vector3(value[3], value[4], 0);
			Input.buttonDown = frame[5] == "Began";
			// Began sets both flags, Moved sets only the held one, and any other word clears both,
			// so Input reports no touch.
			Input.button = Input.buttonDown || frame[5] == "Moved";
			camera.Update();
			System.Console.WriteLine(camera.transform.position.ToString("F2") + " x " + camera.x + " y " + camera.y);
		}
	}
}

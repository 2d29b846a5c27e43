/*
 * Spawns traffic cars ahead of this object once the player has driven past z = 245. Update finds
 * the object tagged Player each frame and, the first time its z exceeds 245, starts GenerateCars
 * and sets coroutineStarted so it is not started again. The coroutine then loops forever, each
 * second choosing a lane and a prefab from car1 to car10 and instantiating it at height 0.
 */
using UnityEngine;
using System.Collections;

public enum CARS {CAR1TSUNAMI, CAR2BULLET, CAR3GTBLAZE, CAR4SUNSTORM, CAR5VICE, CAR6WOLFEYE, CAR7STEELFURY};
public class TrafficGenerator : MonoBehaviour {

	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
    public GameObject car8;
    public GameObject car9;
    public GameObject car10;


	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Set when the spawn loop starts, so later frames never start a second copy of the coroutine.
	/// </summary>
	private bool coroutineStarted;
	private GameObject playerCar;
	// Update is called once per frame
	void Update () {

        playerCar = GameObject.FindWithTag("Player");

		if(!coroutineStarted)
		{
			if(playerCar.transform.position.z > 245f)
			{
				StartCoroutine(GenerateCars());
				coroutineStarted = true;
			}
		}
	}

	IEnumerator GenerateCars()
	{
		while(true)
		{
			// How far beyond this object's z the car appears; the integer overload of Random.Range
			// excludes the maximum, giving 90 to 159.
			int offsetZ = Random.Range(90,160);

			float position = 0;
			int rm = Random.Range(0,100);
			// Even split between the two lane x positions: rm from 0 to 49 picks 194, and 50 to 99
			// picks 206.
			if(rm<50)
			{
				position = 194;
			}
			else
			{
				position = 206;
			}
			// Gives 0 to 10, since 11 is excluded; 0 falls to the default case, so about one pass
			// in eleven spawns nothing.
			int r = Random.Range(0,11);
			switch(r)
			{
			case 1:
				(Instantiate (car1, new Vector3(position, 0, transform.position.z + offsetZ), car1.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
				break;
			case 2:
				(Instantiate (car2, new Vector3(position, 0, transform.position.z + offsetZ), car2.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
				break;
			case 3:
				(Instantiate (car3, new Vector3(position, 0, transform.position.z + offsetZ), car3.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
				break;
			case 4:
				(Instantiate (car4, new Vector3(position, 0, transform.position.z + offsetZ), car4.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
				break;
			case 5:
				(Instantiate (car5, new Vector3(position, 0, transform.position.z + offsetZ), car5.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
				break;
			case 6:
				(Instantiate (car6, new Vector3(position, 0, transform.position.z + offsetZ), car6.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
				break;
			case 7:
				(Instantiate (car7, new Vector3(position, 0, transform.position.z + offsetZ), car7.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
				break;
            case 8:
                (Instantiate(car8, new Vector3(position, 0, transform.position.z + offsetZ), car8.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
                break;
            case 9:
                (Instantiate(car9, new Vector3(position, 0, transform.position.z + offsetZ), car9.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
                break;
            case 10:
                (Instantiate(car10, new Vector3(position, 0, transform.position.z + offsetZ), car10.transform.rotation) as GameObject).transform.Rotate(new Vector3(0, 0, 0));
                break;
            default:
				break;

			}
			// One spawn attempt per second, as the loop has no exit.
			yield return new WaitForSeconds(1);
		}
	}
}

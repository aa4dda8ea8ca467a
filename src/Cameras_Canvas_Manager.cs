/*
 * Switches between the walking, aiming, car and motorbike views by turning the matching camera and
 * canvas on and all the others off. Door and Door_Moto reach these methods by message name, so
 * renaming one breaks them without any error.
 */
using UnityEngine;

public class Cameras_Canvas_Manager : MonoBehaviour {
	public GameObject camera_human;
	public GameObject camera_human_aim;
	public GameObject canvas_human;
	public GameObject camera_car;
	public GameObject canvas_car;
	public GameObject camera_moto;
	public GameObject canvas_moto;
	
	/// <summary>
	/// Starts on the walking camera but keeps the human canvas hidden, unlike Walking, which also
	/// shows it.
	/// </summary>
	public virtual void Start () {
		camera_human.SetActive(true);
		camera_human_aim.SetActive(false);
		canvas_human.SetActive(false);
		
		camera_car.SetActive(false);
		canvas_car.SetActive(false);
		
		camera_moto.SetActive(false);
		canvas_moto.SetActive(false);
	}
	
	public virtual void Driving() {
		camera_human.SetActive(false);
		camera_human_aim.SetActive(false);
		canvas_human.SetActive(false);
		
		camera_car.SetActive(true);
		canvas_car.SetActive(true);
		
		camera_moto.SetActive(false);
		canvas_moto.SetActive(false);
	}
	
	public virtual void Driving_Moto() {
		camera_human.SetActive(false);
		camera_human_aim.SetActive(false);
		canvas_human.SetActive(false);
		
		camera_car.SetActive(false);
		canvas_car.SetActive(false);
		
		camera_moto.SetActive(true);
		canvas_moto.SetActive(true);
	}
	
	public virtual void Walking() {
		camera_human.SetActive(true);
		camera_human_aim.SetActive(false);
		canvas_human.SetActive(true);
		
		camera_car.SetActive(false);
		canvas_car.SetActive(false);
		
		camera_moto.SetActive(false);
		canvas_moto.SetActive(false);
	}
	
	/// <summary>
	/// Aiming shares the human canvas with Walking and swaps only the camera.
	/// </summary>
	public virtual void Walking_Aim() {
		camera_human.SetActive(false);
		camera_human_aim.SetActive(true);
		canvas_human.SetActive(true);
		
		camera_car.SetActive(false);
		canvas_car.SetActive(false);
		
		camera_moto.SetActive(false);
		canvas_moto.SetActive(false);
	}
}

// Stand-ins for the car asset's scripts: driving and the chase camera need Unity's physics, so only their on/off state is here.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour { }

public class CarCameraScript : MonoBehaviour { }

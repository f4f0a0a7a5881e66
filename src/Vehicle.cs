/*
 * Component that holds the controls object, the vehicle object and the camera view transforms.
 */
using UnityEngine;
using CnControls;

public class Vehicle : MonoBehaviour
{
    public GameObject controls;
    public GameObject vehicle;
    public Transform[] camView;
}

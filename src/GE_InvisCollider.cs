using UnityEngine;

public class GE_InvisCollider : MonoBehaviour
{
}

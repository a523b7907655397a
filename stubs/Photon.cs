// Stand-in for the network service: this client owns every view, and an RPC runs at once, on this
// client only.
using System.Reflection;
using UnityEngine;

public enum PhotonTargets
{
    All
}

public class PhotonView : MonoBehaviour
{
    public bool isMine = true;

    /// <summary>
    /// Runs each [RPC] method of that name on the components of this object.
    /// </summary>
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        foreach (Component component in gameObject.GetComponents<Component>())
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && method.IsDefined(typeof(RPC)))
            {
                method.Invoke(component, parameters);
            }
        }
    }
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();
    }
}

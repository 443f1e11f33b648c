using System.Collections.Generic;
using Util;

/// <summary>
/// Opens nodes (popups) above the frame; a node closes itself.
/// </summary>
public static class NodeManager
{
    static List<Node> nodeList = new List<Node>();
    static List<Node> topList = new List<Node>();

    /// <summary>
    /// isCloseOther closes the nodes already open; isTop keeps the node above the nodes opened
    /// after it.
    /// </summary>
    public static T OpenNode<T>(bool isCloseOther, bool isTop = false) where T : Node
    {
        nodeList.RemoveAll(p => p == null);
        if (isCloseOther)
        {
            foreach (Node other in nodeList)
            {
                other.Close();
            }
            nodeList.Clear();
        }
        T node = ResourcesManager.Instance.GetGameObject(UtilPath.node + typeof(T).Name, typeof(T).Name).GetCom<T>();
        node.gameObject.AttachAndReset(FrameManager.Instance.canvas.transform);
        nodeList.Add(node);
        if (isTop)
        {
            topList.Add(node);
        }
        topList.RemoveAll(p => p == null);
        foreach (Node top in topList)
        {
            top.transform.SetAsLastSibling();
        }
        node.Open();
        return node;
    }
}

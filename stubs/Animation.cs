// Stand-in for SA.Common.Animation's ScaleTo, handed on to the tween replacement. Its callers have
// no using for that namespace, so the extension stands in the global one.
using DG.Tweening;
using UnityEngine;

namespace SA.Common.Animation
{
    public enum EaseType { linear }
}

public static class ScaleToExtension
{
    public static void ScaleTo(this GameObject go, Vector3 scale, float time, SA.Common.Animation.EaseType easeType)
    {
        new Tweener(go, time, rel =>
        {
            Vector3 a = go.transform.localScale;
            return f => go.transform.localScale = Vector3.Lerp(a, scale, f);
        });
    }
}

// Plain stand-in for the device's share sheet: Share prints what would be shared.
using System.Collections.Generic;
using UnityEngine;

public class NativeShare
{
    public readonly List<string> files = new List<string>();
    string subject, text;

    public NativeShare AddFile(string filePath)
    {
        files.Add(filePath);
        return this;
    }

    public NativeShare SetSubject(string subject)
    {
        this.subject = subject;
        return this;
    }

    public NativeShare SetText(string text)
    {
        this.text = text;
        return this;
    }

    public void Share() => Debug.Log("Share: " + subject + " | " + text + " | " + string.Join(", ", files));
}

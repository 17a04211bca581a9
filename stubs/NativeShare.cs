// Stand-in for the NativeShare plug-in: the share sheet is the device's, so Share prints what it
// would share.
using System;
using System.Collections.Generic;

public class NativeShare
{
	private readonly List<string> files = new List<string>();
	private string subject = string.Empty;
	private string text = string.Empty;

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

	public void Share() => Console.WriteLine("Share \"" + subject + "\" \"" + text + "\" " + string.Join(" ", files));
}

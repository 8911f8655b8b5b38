// Stand-in for Unity's Android Java bridge (UnityEngine.AndroidJavaObject / AndroidJavaClass).
// No Java runs: objects record the calls made on them, keep Intent extras and type, and when
// an activity starts a chooser the share is printed and kept in lastShareText/Type/File.
using System.Collections.Generic;

namespace UnityEngine
{
  public class AndroidJavaObject
  {
    // Set when a chooser is started, so tests can check the last share.
    public static string lastShareText, lastShareType, lastShareFile;

    public readonly string className;
    public readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();
    public readonly Dictionary<string, object> extras = new Dictionary<string, object>();
    public string type;
    public AndroidJavaObject chooserIntent; // set for objects made by createChooser
    public string uri;                      // set for objects made by Uri.parse

    public AndroidJavaObject(string className, params object[] args)
    {
      // The constructor arguments are dropped and no Java object is made, while Unity's
      // AndroidJavaObject passes them to the Java constructor.
      this.className = className;
    }

    public void Call(string method, params object[] args)
    {
      Record(method, args);
      if (method == "startActivity" && args.Length > 0)
      {
        AndroidJavaObject chooser = args[0] as AndroidJavaObject;
        if (chooser != null && chooser.chooserIntent != null)
        {
          AndroidJavaObject intent = chooser.chooserIntent;
          object text;
          intent.extras.TryGetValue("EXTRA_TEXT", out text);
          object stream;
          intent.extras.TryGetValue("EXTRA_STREAM", out stream);
          AndroidJavaObject streamUri = stream as AndroidJavaObject;
          string file = streamUri != null ? streamUri.uri : null;
          if (file != null && file.StartsWith("file://")) file = file.Substring("file://".Length);

          lastShareText = text as string;
          lastShareType = intent.type;
          lastShareFile = file;
          System.Console.WriteLine("share text=\"" + lastShareText + "\" type=" + lastShareType + " file=" + lastShareFile);
        }
      }
    }

    public T Call<T>(string method, params object[] args)
    {
      Record(method, args);
      if (method == "putExtra" && args.Length > 1) extras[(string)args[0]] = args[1];
      if (method == "setType" && args.Length > 0) type = (string)args[0];
      object self = this;
      return self is T ? (T)self : default(T);
    }

    public T GetStatic<T>(string field)
    {
      object result = null;
      // A string static gives back the field's own name, while Unity reads the Java field's value.
      if (typeof(T) == typeof(string)) result = field;
      else if (typeof(T) == typeof(AndroidJavaObject))
      {
        result = field == "currentActivity" ? new AndroidJavaObject("android.app.Activity") : new AndroidJavaObject(field);
      }
      return result is T ? (T)result : default(T);
    }

    public T CallStatic<T>(string method, params object[] args)
    {
      Record(method, args);
      if (typeof(T) != typeof(AndroidJavaObject)) return default(T);

      AndroidJavaObject made = new AndroidJavaObject(className);
      made.Record(method, args);
      if (method == "createChooser" && args.Length > 0) made.chooserIntent = args[0] as AndroidJavaObject;
      if (method == "parse" && args.Length > 0) made.uri = args[0] as string;
      object result = made;
      return (T)result;
    }

    private void Record(string method, object[] args)
    {
      calls.Add(new KeyValuePair<string, object[]>(method, args));
    }
  }

  public class AndroidJavaClass : AndroidJavaObject
  {
    public AndroidJavaClass(string className) : base(className)
    {
    }
  }
}

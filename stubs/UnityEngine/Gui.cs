// Stand-in for the Unity engine's immediate-mode GUI: each call records what it draws; a tap goes
// to the first Button drawn over it, typed text to the n-th text or password field drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Font : Object
    {
    }

    public enum ScaleMode
    {
        StretchToFill,
        ScaleToFit
    }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle(), textField = new GUIStyle();

        public GUIStyle GetStyle(string styleName) => styleName.ToLowerInvariant() switch
        {
            "button" => button,
            "box" => box,
            "textfield" => textField,
            _ => label
        };
    }

    public class GUIContent
    {
        public Texture image;
        public GUIContent(Texture image) { this.image = image; }
    }

    /// <summary>One thing drawn by a GUI call: its kind, its text or texture name, its rect on screen.</summary>
    public sealed class GuiElement
    {
        public string kind, text;
        public Rect rect;
        public override string ToString() => $"{kind} \"{text}\" {rect}";
    }

    public static class GUI
    {
        static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
        static GUISkin current = defaultSkin;
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static List<GuiElement> drawing = new List<GuiElement>();
        static int fieldsDrawn;
        /// <summary>The host's part: a tap at a point in GUI coordinates, for the next frame.</summary>
        public static Vector2? tap;
        /// <summary>The host's part: text typed into the n-th text or password field (from 1), for the next frame.</summary>
        public static (int field, string text)? typed;

        /// <summary>What the GUI calls of the last frame drew.</summary>
        public static IReadOnlyList<GuiElement> drawn { get; private set; } = new List<GuiElement>();

        public static GUISkin skin { get => current; set => current = value ?? defaultSkin; }
        /// <summary>
        /// The depth is stored but nothing here reads it. Unity uses it to order GUI drawing and
        /// input.
        /// </summary>
        public static int depth;

        internal static void EndFrame()
        {
            drawn = drawing;
            drawing = new List<GuiElement>();
            groups.Clear();
            fieldsDrawn = 0;
            tap = null;
            typed = null;
        }

        static Rect Record(string kind, string text, Rect rect)
        {
            var offset = groups.Count > 0 ? groups.Peek() : Vector2.zero;
            rect.x += offset.x;
            rect.y += offset.y;
            drawing.Add(new GuiElement { kind = kind, text = text, rect = rect });
            return rect;
        }

        static string NameOf(Texture texture) => texture ? texture.name : "none";

        /// <summary>
        /// This stub only offsets later rects by the group's position. Unity also clips the group's
        /// contents to its rect.
        /// </summary>
        public static void BeginGroup(Rect position)
        {
            var offset = groups.Count > 0 ? groups.Peek() : Vector2.zero;
            groups.Push(new Vector2(offset.x + position.x, offset.y + position.y));
        }

        /// <summary>
        /// The text or image of these group overloads is ignored and never recorded. Unity draws it
        /// as the group's background.
        /// </summary>
        public static void BeginGroup(Rect position, string text) => BeginGroup(position);
        public static void BeginGroup(Rect position, Texture image) => BeginGroup(position);
        public static void EndGroup() { if (groups.Count > 0) groups.Pop(); }

        public static void Label(Rect position, string text) => Record("Label", text, position);
        /// <summary>
        /// The style is ignored here. Unity draws the label with it.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Record("Label", text, position);
        public static void Label(Rect position, Texture image) => Record("Label", NameOf(image), position);
        public static void Box(Rect position, string text) => Record("Box", text, position);
        public static void DrawTexture(Rect position, Texture image) => Record("Texture", NameOf(image), position);
        /// <summary>
        /// The scale mode is ignored, and the element is recorded at the given rect.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image);

        public static bool Button(Rect position, string text) => Pressed(Record("Button", text, position));
        public static bool Button(Rect position, Texture image) => Pressed(Record("Button", NameOf(image), position));
        public static bool Button(Rect position, GUIContent content) => Button(position, content.image);

        static bool Pressed(Rect onScreen)
        {
            if (tap is not Vector2 point || !onScreen.Contains(point))
                return false;
            tap = null;
            return true;
        }

        public static string TextField(Rect position, string text, int maxLength) => Field("TextField", position, text, maxLength, null);

        public static string PasswordField(Rect position, string password, char maskChar, int maxLength) =>
            Field("PasswordField", position, password, maxLength, maskChar);

        static string Field(string kind, Rect position, string text, int maxLength, char? mask)
        {
            fieldsDrawn++;
            if (typed is var (field, typedText) && field == fieldsDrawn)
            {
                text = typedText.Length > maxLength ? typedText.Substring(0, maxLength) : typedText;
                typed = null;
            }
            Record(kind, mask is char m ? new string(m, text.Length) : text, position);
            return text;
        }
    }
}

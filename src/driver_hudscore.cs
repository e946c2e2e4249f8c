/*
 * Drives a score submission screen built with Unity's immediate-mode GUI, in two MonoBehaviours
 * that share the same fields and flow. Each OnGUI pass draws either a login panel or a
 * registration panel, chosen by window_open, and reads button clicks in that same pass. Submit and
 * Register build a GET URL from the typed fields and start submit_web_service_call as a coroutine,
 * which turns the server's reply text into a msg text. msg is the shared state: the panels show
 * it, and the next OnGUI pass loads scene 5 once it holds a success text. submit_score_corrected
 * lays out its controls by screen fractions and sizes its fonts through changeFont.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class submit_score : MonoBehaviour {
    public Texture back_ground;
    public Texture tornado_name;
    public Texture score_submit_bg;
    public Texture reg_account_bg;
    public Texture create_account;
    public GUISkin style_sub;
    public GUISkin style_reg_user;
    public GUISkin gui_heading_style;
    public GUISkin reg_user_style;
    /// <summary>
    /// Email text, shared by both panels, so an address typed during registration is still filled
    /// in on the login panel.
    /// </summary>
    public string stringToEdit = string.Empty;
    public string stringToName = string.Empty;
    /// <summary>
    /// Password text. Create Account clears it, but Continue keeps it, so a newly registered user
    /// can submit a score without typing it again.
    /// </summary>
    public string pass = string.Empty;
    public Rect windowRect = new Rect(20, 20, 120, 50);
    /// <summary>
    /// Selects the panel: false shows the score login panel, true shows the registration panel.
    /// </summary>
    public bool window_open = false;
    public string url;
    /// <summary>
    /// Status text shown under the buttons. It is also a signal: OnGUI changes scene or shows
    /// Continue when it equals certain texts that submit_web_service_call stores.
    /// </summary>
    public string msg = string.Empty;
    public virtual void Start() {}
    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event, and GUI.Button returns
    /// true only on the event where the click lands. That is why the pressed flags are locals that
    /// start false on every call.
    /// </summary>
    public virtual void OnGUI() {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back_ground);
        GUI.DrawTexture(new Rect((Screen.width * 1.3f / 6), (Screen.height * 4.3f / 6), 512, 128), tornado_name);
        bool submitPressed = false;
        bool cancelPressed = false;
        bool createAccountPressed = false;
        if (!window_open) {
            GUI.BeginGroup(new Rect((Screen.width * 2.8f / 6), (Screen.height * 1 / 15), 600, 400), score_submit_bg);
            GUI.skin = gui_heading_style;
            GUI.Label(new Rect(90, 40, 200, 50), "Submit Score");
            GUI.skin = style_sub;
            GUI.Label(new Rect(50, 120, 100, 30), "e-mail");
            // The last argument limits the field to 35 characters.
            stringToEdit = GUI.TextField(new Rect(150, 120, 200, 20), stringToEdit, 35);
            GUI.Label(new Rect(50, 150, 100, 30), "Passowrd");
            pass = GUI.PasswordField(new Rect(150, 150, 200, 20), pass, '*', 35);
            submitPressed = GUI.Button(new Rect(150, 180, 80, 30), "Submit");
            cancelPressed = GUI.Button(new Rect(240, 180, 80, 30), "Cancel");
            GUI.Label(new Rect(50, 250, 300, 30), msg);
            createAccountPressed = GUI.Button(new Rect(150, 300, 180, 30), "Create Account");
            GUI.EndGroup();
        }
        // Runs on every OnGUI call, outside both panels, so the scene changes on the first pass
        // after the coroutine stores a success text in msg.
        if (msg == "Successfully Submitted!" || msg == "Successfully Updated!") Application.LoadLevel(5);
        if (pass != string.Empty && stringToEdit != string.Empty) if (msg == "\"success\"" || msg == "\"updated\"") Application.LoadLevel(5);
        if (submitPressed) {
            // GetInt returns 0 when HighScore has never been saved, so a score of 0 is sent in
            // that case.
            var tempScore = PlayerPrefs.GetInt("HighScore");
            // Email and password go through EscapeURL so characters such as & or + in them don't
            // break the query string; the score is an int and needs no escaping.
            var url = "http://www.calvolia.example/zyquedws/Service1.svc/submittornadoScore?score=" + tempScore + "&email=" + WWW.EscapeURL(stringToEdit) + "&password=" + WWW.EscapeURL(pass);
            // A request starts only when both fields are non-empty. Otherwise msg asks the user to
            // fill them in and nothing is sent.
            if (stringToEdit != string.Empty && pass != string.Empty) StartCoroutine(submit_web_service_call(url)); else if (stringToEdit == string.Empty || pass == string.Empty) msg = "Please Fill Fields";
        }
        // Cancel leaves this screen for scene 0.
        if (cancelPressed) Application.LoadLevel(0);
        if (createAccountPressed) {
            // The registration block below is checked later in this same call, so the registration
            // panel is drawn at once, in the same pass that stops drawing the login panel.
            window_open = true;
            pass = string.Empty;
            msg = string.Empty;
        }
        bool registerPressed = false;
        bool registerCancelPressed = false;
        bool continuePressed = false;
        if (window_open == true) {
            GUI.BeginGroup(new Rect((Screen.width * 2.8f / 6), (Screen.height * 1 / 15), 600, 400), reg_account_bg);
            GUI.skin = reg_user_style;
            // This writes into the reg_user_style skin object itself, so its label font size stays
            // 30 for any later use of that skin.
            GUI.skin.label.fontSize = 30;
            GUI.Label(new Rect(110, 40, 200, 40), "Register User");
            GUI.skin = style_reg_user;
            GUI.Label(new Rect(50, 90, 100, 30), "Name");
            stringToName = GUI.TextField(new Rect(150, 90, 200, 25), stringToName, 35);
            GUI.Label(new Rect(50, 120, 100, 30), "e-mail");
            stringToEdit = GUI.TextField(new Rect(150, 120, 200, 25), stringToEdit, 35);
            GUI.Label(new Rect(50, 150, 100, 30), "Passowrd");
            pass = GUI.PasswordField(new Rect(150, 150, 200, 25), pass, '*', 35);
            registerPressed = GUI.Button(new Rect(150, 180, 90, 30), "Register");
            registerCancelPressed = GUI.Button(new Rect(250, 180, 80, 30), "Cancel");
            GUI.Label(new Rect(50, 250, 300, 30), msg);
            // Continue appears only after the server has reported a registration. Otherwise it is
            // not drawn and continuePressed stays false.
            if (msg == "Registration successful!") continuePressed = GUI.Button(new Rect(245, 250, 100, 30), "Continue");
            if (registerPressed) {
                var url = ("http://www.calvolia.example/zyquedws/Service1.svc/registeruser?email=" + WWW.EscapeURL(stringToEdit) + "&name=" + WWW.EscapeURL(stringToName) + "&password=" + WWW.EscapeURL(pass));
                // All three fields must be non-empty before the registration request starts.
                if (stringToName != string.Empty && stringToEdit != string.Empty && pass != string.Empty) StartCoroutine(submit_web_service_call(url)); else msg = "Fill form properly";
            }
            if (registerCancelPressed) {
                window_open = false;
                // msg becomes a single space rather than empty. It still shows as a blank label
                // and matches none of the texts OnGUI tests.
                msg = " ";
            }
            if (continuePressed) {
                // Returns to the login panel, keeping the email and password from the registration
                // form.
                window_open = false;
                msg = string.Empty;
            }
            GUI.EndGroup();
        }
    }
    /// <summary>
    /// Sends a GET to url with WWW and waits until the response or an error arrives, then turns the
    /// body into a msg text. The body is compared with its surrounding double quotes, as a
    /// JSON-encoded string would read. For example, a body of "success" becomes Successfully
    /// Submitted!. A body that matches no case leaves msg unchanged, and a transport error puts the
    /// error text into msg for the panel to show.
    /// </summary>
    public virtual IEnumerator submit_web_service_call(string url) {
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null) {
            if (www.text.Equals("\"Registrationsuccess\"")) msg = "Registration successful!"; else if (www.text.Equals("\"HigherScore\"")) msg = "User already have a higher score!"; else if (www.text.Equals("\"loginFailed\"")) msg = "Username or Password incorrect"; else if (www.text.Equals("\"success\"")) msg = "Successfully Submitted!"; else if (www.text.Equals("\"updated\"")) msg = "Successfully Updated!";
        } else msg = www.error;
    }
    public virtual void Main() {}
}
[System.Serializable]
public class submit_score_corrected : MonoBehaviour {
    public Texture back_ground;
    public Texture tornado_name;
    public Texture score_submit_bg;
    public Texture reg_account_bg;
    public Texture create_account;
    public GUISkin style_sub;
    public GUISkin style_reg_user;
    public GUISkin gui_heading_style;
    public GUISkin reg_user_style;
    public string stringToEdit = string.Empty;
    public string stringToName = string.Empty;
    public string pass = string.Empty;
    public Rect windowRect = new Rect(20, 20, 120, 50);
    public bool window_open = false;
    public string url;
    public string msg = string.Empty;
    public virtual void Start() {}
    public virtual void OnGUI() {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back_ground);
        // Every rectangle here is a fraction of the screen size, so the layout scales with
        // resolution. At 1280x720 this title sits at (448, 612) with a size of 448x72.
        GUI.DrawTexture(new Rect((Screen.width * 0.35f), (Screen.height * 0.85f), (Screen.width * 0.35f), (Screen.height * 0.1f)), tornado_name);
        bool submitPressed = false;
        bool cancelPressed = false;
        bool createAccountPressed = false;
        if (!window_open) {
            GUI.skin = gui_heading_style;
            // changeFont edits whichever skin is current, so it must come after the GUI.skin
            // assignment. That way each skin gets its font sizes before its controls are drawn.
            changeFont();
            // An empty Box serves as the panel background. At 1280x720 it covers x 422 to 986 and
            // y 108 to 540.
            GUI.Box(new Rect((Screen.width * 0.33f), (Screen.height * 0.15f), (Screen.width * 0.44f), (Screen.height * 0.6f)), string.Empty);
            GUI.Label(new Rect((Screen.width * 0.475f), (Screen.height * 0.18f), (Screen.width * 0.5f), (Screen.height * 0.5f)), "SUBMIT SCORE");
            GUI.skin = style_sub;
            changeFont();
            GUI.Label(new Rect((Screen.width * 0.37f), (Screen.height * 0.28f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "E-mail");
            stringToEdit = GUI.TextField(new Rect((Screen.width * 0.52f), (Screen.height * 0.275f), (Screen.width * 0.21f), (Screen.height * 0.06f)), stringToEdit, 35);
            GUI.Label(new Rect((Screen.width * 0.37f), (Screen.height * 0.39f), (Screen.width * 0.2f), (Screen.height * 0.2f)), "Passowrd");
            pass = GUI.PasswordField(new Rect((Screen.width * 0.52f), (Screen.height * 0.375f), (Screen.width * 0.21f), (Screen.height * 0.06f)), pass, '*', 35);
            submitPressed = GUI.Button(new Rect((Screen.width * 0.52f), (Screen.height * 0.47f), (Screen.width * 0.095f), (Screen.height * 0.06f)), "SUBMIT");
            cancelPressed = GUI.Button(new Rect((Screen.width * 0.63f), (Screen.height * 0.47f), (Screen.width * 0.095f), (Screen.height * 0.06f)), "CANCEL");
            GUI.Label(new Rect((Screen.width * 0.37f), (Screen.height * 0.56f), (Screen.width * 1), (Screen.height * 1)), msg);
            createAccountPressed = GUI.Button(new Rect((Screen.width * 0.52f), (Screen.height * 0.61f), (Screen.width * 0.2f), (Screen.height * 0.06f)), "CREATE ACCOUNT");
        }
        if (msg == "Successfully Submitted!" || msg == "Successfully Updated!") Application.LoadLevel(5);
        if (pass != string.Empty && stringToEdit != string.Empty) if (msg == "\"success\"" || msg == "\"updated\"") Application.LoadLevel(5);
        if (submitPressed) {
            var tempScore = PlayerPrefs.GetInt("HighScore");
            var url = "http://www.calvolia.example/zyquedws/Service1.svc/submittornadoScore?score=" + tempScore + "&email=" + WWW.EscapeURL(stringToEdit) + "&password=" + WWW.EscapeURL(pass);
            if (stringToEdit != string.Empty && pass != string.Empty) StartCoroutine(submit_web_service_call(url)); else if (stringToEdit == string.Empty || pass == string.Empty) msg = "Please Fill Fields";
        }
        if (cancelPressed) Application.LoadLevel(0);
        if (createAccountPressed) {
            window_open = true;
            pass = string.Empty;
            msg = string.Empty;
        }
        bool registerPressed = false;
        bool registerCancelPressed = false;
        bool continuePressed = false;
        if (window_open == true) {
            GUI.skin = style_reg_user;
            // The registration panel draws its heading and fields all with style_reg_user, so one
            // changeFont call sizes everything in it.
            changeFont();
            GUI.Box(new Rect((Screen.width * 0.3f), (Screen.height * 0.15f), (Screen.width * 0.5f), (Screen.height * 0.67f)), string.Empty);
            GUI.Label(new Rect((Screen.width * 0.475f), (Screen.height * 0.18f), (Screen.width * 1), (Screen.height * 1)), "REGISTER USER");
            GUI.Label(new Rect((Screen.width * 0.33f), (Screen.height * 0.3f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "Name");
            stringToName = GUI.TextField(new Rect((Screen.width * 0.5f), (Screen.height * 0.29f), (Screen.width * 0.265f), (Screen.height * 0.06f)), stringToName, 35);
            GUI.Label(new Rect((Screen.width * 0.33f), (Screen.height * 0.41f), (Screen.width * 0.2f), (Screen.height * 0.2f)), "e-mail");
            stringToEdit = GUI.TextField(new Rect((Screen.width * 0.5f), (Screen.height * 0.4f), (Screen.width * 0.265f), (Screen.height * 0.06f)), stringToEdit, 35);
            GUI.Label(new Rect((Screen.width * 0.33f), (Screen.height * 0.52f), (Screen.width * 0.2f), (Screen.height * 0.2f)), "Passowrd");
            pass = GUI.PasswordField(new Rect((Screen.width * 0.5f), (Screen.height * 0.51f), (Screen.width * 0.265f), (Screen.height * 0.06f)), pass, '*', 35);
            registerPressed = GUI.Button(new Rect((Screen.width * 0.49f), (Screen.height * 0.6f), (Screen.width * 0.14f), (Screen.height * 0.07f)), "REGISTER");
            registerCancelPressed = GUI.Button(new Rect((Screen.width * 0.64f), (Screen.height * 0.6f), (Screen.width * 0.14f), (Screen.height * 0.07f)), "CANCEL");
            GUI.Label(new Rect((Screen.width * 0.37f), (Screen.height * 0.67f), (Screen.width * 1), (Screen.height * 1)), msg);
            // Continue appears only after a successful registration reply, as in submit_score.
            if (msg == "Registration successful!") continuePressed = GUI.Button(new Rect((Screen.width * 0.64f), (Screen.height * 0.73f), (Screen.width * 0.14f), (Screen.height * 0.07f)), "Continue");
            if (registerPressed) {
                var url = ("http://www.calvolia.example/zyquedws/Service1.svc/registeruser?email=" + WWW.EscapeURL(stringToEdit) + "&name=" + WWW.EscapeURL(stringToName) + "&password=" + WWW.EscapeURL(pass));
                if (stringToName != string.Empty && stringToEdit != string.Empty && pass != string.Empty) StartCoroutine(submit_web_service_call(url)); else msg = "Fill form properly";
            }
            if (registerCancelPressed) {
                window_open = false;
                msg = " ";
            }
            if (continuePressed) {
                window_open = false;
                msg = string.Empty;
            }
        }
    }
    /// <summary>
    /// Sends the same request and maps replies as in submit_score, with two differences. An
    /// "AlreadyRegistered" reply gets its own message. After a HigherScore, success or updated
    /// reply, it calls ShowFullAD on AndroidPlugIn.Instance unless adRemove is set.
    /// </summary>
    public virtual IEnumerator submit_web_service_call(string url) {
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null) {
            if (www.text.Equals("\"Registrationsuccess\"")) msg = "Registration successful!"; else if (www.text.Equals("\"HigherScore\"")) {
                msg = "User already submited this high score!";
                // GetInt returns 0 when adRemove has never been stored, so the call is made unless
                // a nonzero value was saved.
                if (PlayerPrefs.GetInt("adRemove") == 0) AndroidPlugIn.Instance.ShowFullAD();
            } else if (www.text.Equals("\"loginFailed\"")) msg = "Username or Password incorrect"; else if (www.text.Equals("\"success\"")) {
                msg = "Successfully Submitted!";
                if (PlayerPrefs.GetInt("adRemove") == 0) AndroidPlugIn.Instance.ShowFullAD();
            } else if (www.text.Equals("\"updated\"")) {
                msg = "Successfully Updated!";
                if (PlayerPrefs.GetInt("adRemove") == 0) AndroidPlugIn.Instance.ShowFullAD();
            } else if (www.text.Equals("\"AlreadyRegistered\"")) msg = "Already Registered!";
        } else msg = www.error;
    }
    /// <summary>
    /// Sets label, button and text field font sizes on the current GUI.skin from Screen.width, and
    /// the first matching range wins. A 1280-wide screen gets 28, 27 and 28. Widths from 801 to 854
    /// pass the third test first, so a width of 820 gets 15, 16 and 12. The fourth range is
    /// therefore reached only from 855 up.
    /// </summary>
    public virtual void changeFont() {
        if (Screen.width <= 320) {
            GUI.skin.label.fontSize = 7;
            GUI.skin.button.fontSize = 5;
            GUI.skin.textField.fontSize = 7;
        } else if (Screen.width > 320 && Screen.width <= 480) {
            GUI.skin.label.fontSize = 12;
            GUI.skin.button.fontSize = 9;
            GUI.skin.textField.fontSize = 10;
        } else if (Screen.width > 480 && Screen.width <= 854) {
            GUI.skin.label.fontSize = 15;
            GUI.skin.button.fontSize = 16;
            GUI.skin.textField.fontSize = 12;
        } else if (Screen.width > 800 && Screen.width <= 1024) {
            GUI.skin.label.fontSize = 24;
            GUI.skin.button.fontSize = 22;
            GUI.skin.textField.fontSize = 18;
        } else if (Screen.width > 1024 && Screen.width <= 1800) {
            GUI.skin.label.fontSize = 28;
            GUI.skin.button.fontSize = 27;
            GUI.skin.textField.fontSize = 28;
        } else if (Screen.width > 1800) {
            GUI.skin.label.fontSize = 33;
            GUI.skin.button.fontSize = 32;
            GUI.skin.textField.fontSize = 33;
        }
    }
    public virtual void Main() {}
}

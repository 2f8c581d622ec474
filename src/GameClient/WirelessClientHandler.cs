using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Xml;

namespace GameClient
{
    /// <summary>
    /// Turns controller events into keyboard and mouse input. Key values up to 65535 are sent
    /// directly. Larger values are button ids whose command sequences come from the mapping file.
    /// </summary>
    public class WirelessClientHandler
    {
        /// <summary>
        /// Stays null until SetKeyTranslater succeeds. Until then, key values above 65535 are
        /// ignored.
        /// </summary>
        Translater translater;

        /// <summary>
        /// Only X86 selects Win32. Every other value, Unknown included, uses Win64.
        /// </summary>
        CommonFunction.Platform m_Sys = CommonFunction.Platform.Unknown;

        public WirelessClientHandler(CommonFunction.Platform sys)
        {
            m_Sys = sys;
            translater = null;
        }

        public void HandleWirelessClientEvent(object sender, WirelessClientEventArgs e)
        {
            // Type 0 is a press, 1 is a release, and 2 moves the pointer by Arg1 and Arg2. Any
            // other type is ignored.
            if (e.Type == WirelessClientEventArgs.EVENT_KEY_DOWN)
            {
                HandleKeyDown(e.Arg1);
            }
            else if (e.Type == WirelessClientEventArgs.EVENT_KEY_UP)
            {
                HandleKeyUp(e.Arg1);
            }
            else if (e.Type == WirelessClientEventArgs.EVENT_MOUSE_MOVE)
            {
                if (m_Sys == CommonFunction.Platform.X86)
                {
                    Win32.SendMouseMove(e.Arg1, e.Arg2);
                }
                else
                {
                    Win64.SendMouseMove(e.Arg1, e.Arg2);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and consumes the queue it is given. Its head is the Wait
        /// that PlayCommandSeq left in place, so it sleeps before sending anything.
        /// </summary>
        private void PlayCommandSeqAsync(object stateInfo)
        {
            Queue<Command> cmdSeq = stateInfo as Queue<Command>;

            while (cmdSeq.Count > 0)
            {
                Command cmd = cmdSeq.Dequeue();
                if (cmd.Type == CommandType.KeyDown)
                {
                    if (cmd.Key == 1)
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendMouseEvent(Win32.MOUSEEVENTF_LEFTDOWN);
                        }
                        else
                        {
                            Win64.SendMouseEvent(Win64.MOUSEEVENTF_LEFTDOWN);
                        }
                    }
                    else if (cmd.Key == 2)
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendMouseEvent(Win32.MOUSEEVENTF_RIGHTDOWN);
                        }
                        else
                        {
                            Win64.SendMouseEvent(Win64.MOUSEEVENTF_RIGHTDOWN);
                        }
                    }
                    else
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            // Convert.ToUInt16 throws OverflowException if Key is outside
                            // 0..65535. Ids from the mapping file are not range-checked.
                            Win32.SendKeyPress(Convert.ToUInt16(cmd.Key), cmd.Extend);
                        }
                        else
                        {
                            Win64.SendKeyPress(Convert.ToUInt16(cmd.Key), cmd.Extend);
                        }
                    }
                }
                else if (cmd.Type == CommandType.KeyUp)
                {
                    if (cmd.Key == 1)
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendMouseEvent(Win32.MOUSEEVENTF_LEFTUP);
                        }
                        else
                        {
                            Win64.SendMouseEvent(Win64.MOUSEEVENTF_LEFTUP);
                        }
                    }
                    else if (cmd.Key == 2)
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendMouseEvent(Win32.MOUSEEVENTF_RIGHTUP);
                        }
                        else
                        {
                            Win64.SendMouseEvent(Win64.MOUSEEVENTF_RIGHTUP);
                        }
                    }
                    else
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendKeyUp(Convert.ToUInt16(cmd.Key), cmd.Extend);
                        }
                        else
                        {
                            Win64.SendKeyUp(Convert.ToUInt16(cmd.Key), cmd.Extend);
                        }
                    }
                }
                else if (cmd.Type == CommandType.Wait)
                {
                    // Thread.Sleep throws ArgumentOutOfRangeException for negative times other
                    // than -1, and -1 blocks this pool thread forever.
                    Thread.Sleep(cmd.Time);
                }
            }
        }

        /// <summary>
        /// Sends commands on the caller's thread up to the first Wait. The rest, starting with that
        /// Wait, goes to the thread pool so the event handler never sleeps.
        /// </summary>
        private void PlayCommandSeq(List<Command> cmdSeq)
        {
            // Copies the list so that DownSeq and UpSeq stay intact and replay on every press.
            Queue<Command> queue = new Queue<Command>(cmdSeq);

            while (queue.Count > 0)
            {
                // Uses Peek rather than Dequeue so a Wait stays at the head of the queue and the
                // continuation runs it first.
                Command cmd = queue.Peek();
                if (cmd.Type == CommandType.KeyDown)
                {
                    queue.Dequeue();
                    if (cmd.Key == 1)
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendMouseEvent(Win32.MOUSEEVENTF_LEFTDOWN);
                        }
                        else
                        {
                            Win64.SendMouseEvent(Win64.MOUSEEVENTF_LEFTDOWN);
                        }
                    }
                    else if (cmd.Key == 2)
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendMouseEvent(Win32.MOUSEEVENTF_RIGHTDOWN);
                        }
                        else
                        {
                            Win64.SendMouseEvent(Win64.MOUSEEVENTF_RIGHTDOWN);
                        }
                    }
                    else
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendKeyPress(Convert.ToUInt16(cmd.Key), cmd.Extend);
                        }
                        else
                        {
                            Win64.SendKeyPress(Convert.ToUInt16(cmd.Key), cmd.Extend);
                        }
                    }
                }
                else if (cmd.Type == CommandType.KeyUp)
                {
                    queue.Dequeue();
                    if (cmd.Key == 1)
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendMouseEvent(Win32.MOUSEEVENTF_LEFTUP);
                        }
                        else
                        {
                            Win64.SendMouseEvent(Win64.MOUSEEVENTF_LEFTUP);
                        }
                    }
                    else if (cmd.Key == 2)
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendMouseEvent(Win32.MOUSEEVENTF_RIGHTUP);
                        }
                        else
                        {
                            Win64.SendMouseEvent(Win64.MOUSEEVENTF_RIGHTUP);
                        }
                    }
                    else
                    {
                        if (m_Sys == CommonFunction.Platform.X86)
                        {
                            Win32.SendKeyUp(Convert.ToUInt16(cmd.Key), cmd.Extend);
                        }
                        else
                        {
                            Win64.SendKeyUp(Convert.ToUInt16(cmd.Key), cmd.Extend);
                        }
                    }
                }
                else if (cmd.Type == CommandType.Wait)
                {
                    // Example: [KeyDown 65, Wait 100, KeyUp 65]. KeyDown 65 is sent here, then
                    // [Wait 100, KeyUp 65] sleeps 100 ms on a pool thread before the release.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(PlayCommandSeqAsync), queue);
                    // Returns without waiting for the rest. Nothing orders this against later
                    // presses, so two playing sequences can interleave.
                    break;
                }
                else
                {
                    // A command whose action is missing or unrecognised is skipped.
                    queue.Dequeue();
                }
            }
        }

        private void HandleKeyDown(int key)
        {
            // Example: 65 is sent as key code 65, while 65536 is looked up as a button id in the
            // mapping.
            if (key > 65535)
            {
                if (translater != null)
                {
                    ButtonHandler btn = translater.GetButtonHandler(key);
                    if (btn != null)
                    {
                        PlayCommandSeq(btn.DownSeq);
                    }
                }
            }
            else
            {
                // Values 1 and 2 stand for the left and right mouse buttons, not key codes.
                if (key == 1)
                {
                    if (m_Sys == CommonFunction.Platform.X86)
                    {
                        Win32.SendMouseEvent(Win32.MOUSEEVENTF_LEFTDOWN);
                    }
                    else
                    {
                        Win64.SendMouseEvent(Win64.MOUSEEVENTF_LEFTDOWN);
                    }
                }
                else if (key == 2)
                {
                    if (m_Sys == CommonFunction.Platform.X86)
                    {
                        Win32.SendMouseEvent(Win32.MOUSEEVENTF_RIGHTDOWN);
                    }
                    else
                    {
                        Win64.SendMouseEvent(Win64.MOUSEEVENTF_RIGHTDOWN);
                    }
                }
                else
                {
                    if (m_Sys == CommonFunction.Platform.X86)
                    {
                        // Convert.ToUInt16 throws OverflowException for negative key values.
                        Win32.SendKeyPress(Convert.ToUInt16(key));
                    }
                    else
                    {
                        Win64.SendKeyPress(Convert.ToUInt16(key));
                    }
                }
            }
        }

        private void HandleKeyUp(int key)
        {
            // Must split values the same way as HandleKeyDown, so a press and its release reach
            // the same target.
            if (key > 65535)
            {
                if (translater != null)
                {
                    ButtonHandler btn = translater.GetButtonHandler(key);
                    if (btn != null)
                    {
                        PlayCommandSeq(btn.UpSeq);
                    }
                }
            }
            else
            {
                if (key == 1)
                {
                    if (m_Sys == CommonFunction.Platform.X86)
                    {
                        Win32.SendMouseEvent(Win32.MOUSEEVENTF_LEFTUP);
                    }
                    else
                    {
                        Win64.SendMouseEvent(Win64.MOUSEEVENTF_LEFTUP);
                    }
                }
                else if (key == 2)
                {
                    if (m_Sys == CommonFunction.Platform.X86)
                    {
                        Win32.SendMouseEvent(Win32.MOUSEEVENTF_RIGHTUP);
                    }
                    else
                    {
                        Win64.SendMouseEvent(Win64.MOUSEEVENTF_RIGHTUP);
                    }
                }
                else
                {
                    if (m_Sys == CommonFunction.Platform.X86)
                    {
                        Win32.SendKeyUp(Convert.ToUInt16(key));
                    }
                    else
                    {
                        Win64.SendKeyUp(Convert.ToUInt16(key));
                    }
                }
            }
        }

        /// <summary>
        /// The argument is handed to XmlTextReader's string constructor, which treats it as a file
        /// path or URI, not XML text.
        /// </summary>
        public void SetKeyTranslater(string translater)
        {
            // Replaces any earlier mapping. A parse exception leaves the previous mapping in place
            // because the assignment happens only after parsing returns. A file without a
            // Translate element sets this to null.
            this.translater = ParseTranslateXml(translater);
        }

        /// <summary>
        /// UnKnown is the default for a Command whose action attribute is missing or unrecognised.
        /// </summary>
        private enum CommandType
        {
            UnKnown = 0,
            KeyDown,
            KeyUp,
            Wait,
        };

        private class Command
        {
            public CommandType Type;
            public int Key;
            public bool Extend;
            /// <summary>
            /// Repeat is parsed and stored but playback never reads it.
            /// </summary>
            public int Time;   ///< Wait(ms)
            public int Repeat;
            public Command()
            {
                Type = CommandType.UnKnown;
                Key = 0;
                Extend = false;
                Time = 0;
                Repeat = 0;
            }
        }

        private class ButtonHandler
        {
            public int Id;
            public List<Command> DownSeq;
            public List<Command> UpSeq;
            public ButtonHandler()
            {
                Id = 0;
                DownSeq = new List<Command>();
                UpSeq = new List<Command>();
            }
        }

        private class Translater
        {
            /// <summary>
            /// Keys are boxed ints, which match the int lookups in GetButtonHandler.
            /// </summary>
            private Hashtable mAndroidPhoneButtonTable;

            public Translater()
            {
                mAndroidPhoneButtonTable = new Hashtable();
            }
            public void Add(ButtonHandler btn, int type)
            {
                // Only ANDROIDPHONE buttons are stored. Buttons under any other controller type
                // are dropped without notice.
                switch ((WirelessClient.ControllerType)type)
                {
                    case WirelessClient.ControllerType.ANDROIDPHONE:
                        // Hashtable.Add throws ArgumentException for a duplicate id, which aborts
                        // the whole parse.
                        mAndroidPhoneButtonTable.Add(btn.Id, btn);
                        break;
                }
            }
            public ButtonHandler GetButtonHandler(int id)
            {
                if (mAndroidPhoneButtonTable.ContainsKey(id))
                {
                    return (ButtonHandler)mAndroidPhoneButtonTable[id];
                }
                return null;
            }
        }

        /// <summary>
        /// Streams the mapping file with a single forward-only reader. The start and end tags are
        /// tracked separately, so state carries from one element to the next.
        /// </summary>
        private Translater ParseTranslateXml(string xml)
        {
            Translater translater = null;
            XmlTextReader reader = new XmlTextReader(xml);
            try
            {
                reader.DtdProcessing = DtdProcessing.Ignore;
                ButtonHandler button = null;
                Command cmd = null;
                string translateType = "";
                // Stays 0 until a ControllerType element is read. After that, its value applies to
                // every later Button until another ControllerType appears.
                int controllerType = 0;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                if (reader.Name.Equals("Translate"))
                                {
                                    translater = new Translater();
                                }
                                else if (reader.Name.Equals("ControllerType"))
                                {
                                    if (reader.HasAttributes)
                                    {
                                        for (int i = 0; i < reader.AttributeCount; ++i)
                                        {
                                            reader.MoveToAttribute(i);
                                            // An empty attribute value is skipped. A non-integer value
                                            // makes ReadContentAsInt throw FormatException.
                                            if (reader.Name.Equals("type") && reader.Value != "")
                                            {
                                                controllerType = reader.ReadContentAsInt();
                                            }
                                        }
                                        // Moves the reader back from the attributes to the element, so
                                        // the next Read continues past the element.
                                        reader.MoveToElement();
                                    }
                                }
                                else if (reader.Name.Equals("Button"))
                                {
                                    // A Button or Command written as a self-closing tag raises no
                                    // EndElement event, so it is never added. These elements need
                                    // explicit end tags.
                                    button = new ButtonHandler();
                                    if (reader.HasAttributes)
                                    {
                                        for (int i = 0; i < reader.AttributeCount; ++i)
                                        {
                                            reader.MoveToAttribute(i);
                                            if (reader.Name.Equals("id") && reader.Value != "")
                                            {
                                                button.Id = reader.ReadContentAsInt();
                                            }
                                        }
                                        reader.MoveToElement();
                                    }
                                }
                                else if (reader.Name.Equals("Down"))
                                {
                                    // Marks where the following Command elements go until the matching
                                    // end tag clears it.
                                    translateType = reader.Name;
                                }
                                else if (reader.Name.Equals("Up"))
                                {
                                    translateType = reader.Name;
                                }
                                else if (reader.Name.Equals("Command"))
                                {
                                    // Attribute values are parsed as int or bool, so malformed text
                                    // throws and aborts the parse.
                                    cmd = new Command();
                                    if (reader.HasAttributes)
                                    {
                                        for (int i = 0; i < reader.AttributeCount; ++i)
                                        {
                                            reader.MoveToAttribute(i);
                                            if (reader.HasValue)
                                            {
                                                if (reader.Name.Equals("action"))
                                                {
                                                    string action = reader.ReadContentAsString();
                                                    if (action.Equals("KeyDown"))
                                                    {
                                                        cmd.Type = CommandType.KeyDown;
                                                    }
                                                    else if (action.Equals("KeyUp"))
                                                    {
                                                        cmd.Type = CommandType.KeyUp;
                                                    }
                                                    else if (action.Equals("Wait"))
                                                    {
                                                        cmd.Type = CommandType.Wait;
                                                    }
                                                }
                                                else if (reader.Name.Equals("key"))
                                                {
                                                    cmd.Key = reader.ReadContentAsInt();
                                                }
                                                else if (reader.Name.Equals("extend"))
                                                {
                                                    cmd.Extend = reader.ReadContentAsBoolean();
                                                }
                                                else if (reader.Name.Equals("time"))
                                                {
                                                    cmd.Time = reader.ReadContentAsInt();
                                                }
                                                else if (reader.Name.Equals("repeat"))
                                                {
                                                    cmd.Repeat = reader.ReadContentAsInt();
                                                }
                                            }
                                        }
                                        reader.MoveToElement();
                                    }
                                }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            {
                                if (reader.Name.Equals("Translate"))
                                {
                                }
                                else if (reader.Name.Equals("Button"))
                                {
                                    if (button != null)
                                    {
                                        // Requires a Translate start tag before the first Button
                                        // closes. Otherwise translater is still null here.
                                        translater.Add(button, controllerType);
                                        button = null;
                                    }
                                }
                                else if (reader.Name.Equals("Down"))
                                {
                                    translateType = "";
                                }
                                else if (reader.Name.Equals("Up"))
                                {
                                    translateType = "";
                                }
                                else if (reader.Name.Equals("Command"))
                                {
                                    if (cmd != null)
                                    {
                                        // A Command outside Down or Up is discarded. A Command outside
                                        // any Button fails at the Add call because button is null.
                                        if (translateType.Equals("Down"))
                                        {
                                            button.DownSeq.Add(cmd);
                                        }
                                        else if (translateType.Equals("Up"))
                                        {
                                            button.UpSeq.Add(cmd);
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            finally
            {
                // Closed on a parse error too, so the mapping file is not held open.
                reader.Close();
            }
            // Null when the file has no Translate element.
            return translater;
        }
    }
}

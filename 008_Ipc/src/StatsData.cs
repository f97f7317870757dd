/*
 * Holds values and notifications shared by the processes that hold a reference to one instance.
 * Because it derives from MarshalByRefObject, calls made through a reference from another
 * application domain run on the instance itself. Setting GamePort, Result or ScreenshotPath stores
 * the value and then notifies subscribers. The Raise methods come in request/accepted pairs for
 * position, stats, colour and balance-board presses, and one side subscribes to what the other
 * raises. GetText turns an event into a query: subscribers fill in text for an id and the caller
 * reads it back. The colour and background-texture values are plain public fields and raise no
 * notification when they change.
 */
using System;
using System.Collections.Generic;

namespace Ipc
{
    [Serializable]
    internal class StatsData : MarshalByRefObject
    {

        /// <summary>
        /// Each backing delegate below starts null and stays null until a handler is added; every
        /// raise point checks for null, so raising with no subscribers does nothing.
        /// </summary>
        private string gamePort;
        private EventHandler gamePortEvent;

        private string result;
        private EventHandler resultEvent;

        private string screenshotPath;
        private EventHandler screenshotPathEvent;

        private EventHandler positionAcceptRequestEvent;
        private EventHandler positionAcceptedEvent;

        private EventHandler statsAcceptRequestEvent;
        private EventHandler statsAcceptedEvent;

        private EventHandler colorAcceptRequestEvent;
        private EventHandler colorAcceptedEvent;

        /// <summary>
        /// The colour components are plain fields with no change event, so a reader must poll
        /// IsColorSet; it starts false with all three components at 0.0.
        /// </summary>
        public bool IsColorSet = false;
        public float ColorRed = 0.0f;
        public float ColorGreen = 0.0f;
        public float ColorBlue = 0.0f;

        /// <summary>
        /// Starts null and, like the colour fields, changes without any notification.
        /// </summary>
        public string BackgroundTexturePath = null;

        private EventHandler<TextEventArgs> textRequestEvent;

        private EventHandler balanceBoardPressRequestEvent;
        private EventHandler balanceBoardPressedEvent;

        /// <summary>
        /// Returning null gives the instance an infinite remoting lease, so it is not collected
        /// while a remote reference idles.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string GamePort
        {
            get
            {
                return gamePort;
            }

            set
            {
                // Setting the same string again raises nothing; only a real change notifies
                // subscribers.
                if (gamePort != value)
                {
                    gamePort = value;

                    if (gamePortEvent != null)
                    {
                        // The sender is this object, whereas Result and ScreenshotPath pass the
                        // new string as the sender.
                        gamePortEvent(this, EventArgs.Empty);
                    }
                }
            }
        }

        public event EventHandler GamePortChanged
        {
            // Delegate.Combine appends the handler to the invocation list, and Delegate.Remove
            // takes it out again; removing a handler that was never added leaves the list
            // unchanged.
            add { gamePortEvent = (EventHandler)Delegate.Combine(gamePortEvent, value); }
            remove { gamePortEvent = (EventHandler)Delegate.Remove(gamePortEvent, value); }
        }

        public string Result
        {
            get { return result; }
            set
            {
                // Unlike GamePort and ScreenshotPath, every assignment raises ResultArrived, even
                // one that repeats the current value.
                result = value;

                if (resultEvent != null)
                {
                    // Handlers receive the result string as the sender argument, so they must cast
                    // sender to string to read it. If a handler throws, the exception reaches the
                    // setter's caller after the field is already updated.
                    resultEvent(result, EventArgs.Empty);
                }
            }
        }

        public event EventHandler ResultArrived
        {
            add { resultEvent = (EventHandler)Delegate.Combine(resultEvent, value); }
            remove { resultEvent = (EventHandler)Delegate.Remove(resultEvent, value); }
        }

        public string ScreenshotPath
        {
            get { return screenshotPath; }
            set
            {
                if (screenshotPath != value)
                {
                    screenshotPath = value;

                    if (screenshotPathEvent != null)
                    {
                        // The sender is the new path string, and the event fires only when the
                        // path differs from the stored one.
                        screenshotPathEvent(screenshotPath, EventArgs.Empty);
                    }
                }
            }
        }

        public event EventHandler ScreenshotArrived
        {
            add { screenshotPathEvent = (EventHandler)Delegate.Combine(screenshotPathEvent, value); }
            remove { screenshotPathEvent = (EventHandler)Delegate.Remove(screenshotPathEvent, value); }
        }

        public event EventHandler PositionAcceptRequest
        {
            add
            {
                positionAcceptRequestEvent = (EventHandler)Delegate.Combine(positionAcceptRequestEvent, value);
            }
            remove
            {
                positionAcceptRequestEvent = (EventHandler)Delegate.Remove(positionAcceptRequestEvent, value);
            }
        }

        /// <summary>
        /// Each Raise method invokes its handlers synchronously on the caller's thread, passing
        /// this as the sender and EventArgs.Empty.
        /// </summary>
        public void RaisePositionAcceptRequest()
        {
            if (positionAcceptRequestEvent != null)
            {
                positionAcceptRequestEvent(this, EventArgs.Empty);
            }
        }

        public void RaisePositionAccepted()
        {
            if (positionAcceptedEvent != null)
            {
                positionAcceptedEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler PositionAccepted
        {
            add
            {
                positionAcceptedEvent = (EventHandler)Delegate.Combine(positionAcceptedEvent, value);
            }
            remove
            {
                positionAcceptedEvent = (EventHandler)Delegate.Remove(positionAcceptedEvent, value);
            }
        }

        public event EventHandler StatsAcceptRequest
        {
            add
            {
                statsAcceptRequestEvent = (EventHandler)Delegate.Combine(statsAcceptRequestEvent, value);
            }
            remove
            {
                statsAcceptRequestEvent = (EventHandler)Delegate.Remove(statsAcceptRequestEvent, value);
            }
        }

        public void RaiseStatsAcceptRequest()
        {
            if (statsAcceptRequestEvent != null)
            {
                statsAcceptRequestEvent(this, EventArgs.Empty);
            }
        }

        public void RaiseStatsAccepted()
        {
            if (statsAcceptedEvent != null)
            {
                statsAcceptedEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler StatsAccepted
        {
            add
            {
                statsAcceptedEvent = (EventHandler)Delegate.Combine(statsAcceptedEvent, value);
            }
            remove
            {
                statsAcceptedEvent = (EventHandler)Delegate.Remove(statsAcceptedEvent, value);
            }
        }

        public event EventHandler ColorAcceptRequest
        {
            add
            {
                colorAcceptRequestEvent = (EventHandler)Delegate.Combine(colorAcceptRequestEvent, value);
            }
            remove
            {
                colorAcceptRequestEvent = (EventHandler)Delegate.Remove(colorAcceptRequestEvent, value);
            }
        }

        public void RaiseColorAcceptRequest()
        {
            if (colorAcceptRequestEvent != null)
            {
                colorAcceptRequestEvent(this, EventArgs.Empty);
            }
        }

        public void RaiseColorAccepted()
        {
            if (colorAcceptedEvent != null)
            {
                colorAcceptedEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler ColorAccepted
        {
            add
            {
                colorAcceptedEvent = (EventHandler)Delegate.Combine(colorAcceptedEvent, value);
            }
            remove
            {
                colorAcceptedEvent = (EventHandler)Delegate.Remove(colorAcceptedEvent, value);
            }
        }

        public event EventHandler<TextEventArgs> TextRequest
        {
            add
            {
                textRequestEvent = (EventHandler<TextEventArgs>)Delegate.Combine(textRequestEvent, value);
            }
            remove
            {
                textRequestEvent = (EventHandler<TextEventArgs>)Delegate.Remove(textRequestEvent, value);
            }
        }

        /// <summary>
        /// Queries the subscribers for the text belonging to id: one args object is passed to every
        /// handler, and the value Text holds after the last handler has run is returned. If several
        /// handlers set Text, the last one's value wins.
        /// </summary>
        public string GetText(int id)
        {
            if (textRequestEvent != null)
            {
                TextEventArgs args = new TextEventArgs(id);
                textRequestEvent(this, args);

                return args.Text;
            }

            // With no subscriber, null is returned, so callers cannot tell a missing handler from
            // a handler that left Text null.
            return null;
        }

        public event EventHandler BalanceBoardPressRequest
        {
            add
            {
                balanceBoardPressRequestEvent = (EventHandler)Delegate.Combine(balanceBoardPressRequestEvent, value);
            }
            remove
            {
                balanceBoardPressRequestEvent = (EventHandler)Delegate.Remove(balanceBoardPressRequestEvent, value);
            }
        }

        public event EventHandler BalanceBoardPressed
        {
            add
            {
                balanceBoardPressedEvent = (EventHandler)Delegate.Combine(balanceBoardPressedEvent, value);
            }
            remove
            {
                balanceBoardPressedEvent = (EventHandler)Delegate.Remove(balanceBoardPressedEvent, value);
            }
        }

        /// <summary>
        /// Signals the request half of the balance-board press pair; RaiseBalanceBoardPressed below
        /// signals that the press happened.
        /// </summary>
        public void RaiseBalanceBoardPressRequest()
        {
            if (balanceBoardPressRequestEvent != null)
            {
                balanceBoardPressRequestEvent(this, EventArgs.Empty);
            }
        }

        public void RaiseBalanceBoardPressed()
        {
            if (balanceBoardPressedEvent != null)
            {
                balanceBoardPressedEvent(this, EventArgs.Empty);
            }
        }
    }
}

using System;

namespace App
{
    /// <summary>
    /// An event for a tracking request: category, action, label and an optional value.
    /// </summary>
    public sealed class SessionHandle
    {
        public SessionHandle(string category, string action, string label, int? value)
        {
            Category = category;
            Action = action;
            Label = label;
            Value = value;
        }

        public string Category { get; private set; }

        public string Action { get; private set; }

        public string Label { get; private set; }

        public int? Value { get; private set; }

        /// <summary>
        /// An event needs a category and an action; a null one throws.
        /// </summary>
        public void Validate()
        {
            if (Category == null)
                throw new ArgumentNullException(nameof(Category));
            if (Action == null)
                throw new ArgumentNullException(nameof(Action));
        }
    }
}

/*
 * Evaluator for SData query expressions over a local application. Only member access on the
 * receiver "options" is supported, and it reads LocalApplication.Options. For example, options.foo
 * yields Options["foo"], or null when that key is absent; any other identifier or receiver throws
 * NotSupportedException.
 */
using SDataQueryLanguage;
using System;

namespace CalneLia.CloudConnector.Model
{
    public class LocalApplicationQueryEvaluator : ISDataQueryEvaluator
    {
        public LocalApplicationQueryEvaluator(LocalApplication localApplication)
        {
            this.LocalApplication = localApplication;
        }

        private LocalApplication LocalApplication { get; }

        public object EvaluateIdentifier(string name)
        {
            throw new NotSupportedException();
        }

        public object EvaluateMemberAccess(string receiverName, string member)
        {
            // The receiver is compared ignoring case, so "Options" also matches; the member name
            // is looked up exactly as given.
            if (string.Compare(receiverName, "options", true) == 0)
            {
                return this.GetOption(member);
            }

            throw new NotSupportedException();
        }

        private object GetOption(string option)
        {
            // A missing key yields null rather than an exception. A key stored with a null value
            // gives the same result.
            if (this.LocalApplication.Options.ContainsKey(option))
            {
                return this.LocalApplication.Options[option];
            }

            return null;
        }
    }
}

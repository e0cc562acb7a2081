/*
 * Exception whose message is fixed as "Item not found". It can carry the triggering HTTP response,
 * which the parameterless constructor leaves null.
 */
using System;
using System.Net.Http;

namespace Shared
{
    class ItemNotFoundException : Exception
    {
        public HttpResponseMessage httpResponseMessage { get; set; }

        public ItemNotFoundException() { }
        public ItemNotFoundException(HttpResponseMessage httpResponseMessage)
        {
            this.httpResponseMessage = httpResponseMessage;
        }

        public override string Message => "Item not found";
    }
}

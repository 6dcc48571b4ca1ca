/*
 * Bridges a Unity web-player build to the VK JavaScript SDK on the host page by building
 * JavaScript as strings and running it through Application.ExternalEval. Init must run first,
 * because it assigns the page-global unity object that every later snippet calls SendMessage on.
 * Results come back as SendMessage calls on the GameObject named by GameObjName. The callback
 * argument names the receiving method, and the result arrives as one string. Caller values go
 * inside single-quoted JavaScript literals after Escape. Api and GetParams append the ObjToXml
 * script so that objects can be turned into XML text.
 */
namespace VK.Core
{
    using System;
    using UnityEngine;
    
    public static class JSCore
    {
        /// <summary>
        /// Name of the GameObject that receives every SendMessage. Each method reads it while
        /// building its script, so a change affects only later calls; handlers already registered
        /// keep the name they were built with.
        /// </summary>
        public static string GameObjName = "Communicator";
        /// <summary>
        /// Инициализация соединения
        /// </summary>
        /// <param name="callback"></param>
        public static void Init(string callback)
        {
            // The token Callback becomes the quoted callback name, so the length test checks that
            // literal: an empty callback sends nothing once VK.init completes. The global unity
            // assigned here is the object every other snippet in this class uses.
            Application.ExternalEval(@"unity = GetUnity();
                                                  VK.init(function()
                                                    {        
                                                        if (Callback.length != 0)
                                                            unity.SendMessage(GameObjName, Callback, '');
                                                  });
                                                   ".Replace("GameObjName","'"+GameObjName+"'").Replace("Callback","'"+Escape(callback)+"'"));
        }
        public static void CallMethod(string methodName,string Params)
        {
            // The Replace calls bind only to the second literal, so the helper's parameter names
            // stay intact and only the invocation gets the quoted values. Params is split on
            // commas: "800,600" becomes VK.callMethod(name, '800', '600'), a single item is passed
            // whole, and three or more items match no case, so no call is made.
            Application.ExternalEval(@"function VKCallMethod(MethodName, Params)
	                        {
		                        ParArray = Params.split(',');
		                        switch (ParArray.length)
		                        {
			                        case 0: VK.callMethod(MethodName);break;
			                        case 1: VK.callMethod(MethodName,Params);break;
			                        case 2: VK.callMethod(MethodName,ParArray[0],ParArray[1]);break;
		                        }
	                        }" + @"VKCallMethod(MethodName, Params)".Replace("MethodName", "'" + Escape(methodName) + "'").Replace("Params","'"+Escape(Params)+"'"));
        }
        /// <summary>
        /// Добавление обработчиков событий приложения
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="eventName"></param>
        public static void AddCallback(string eventName, string callback)
        {
            // Each handler is stored in the page-global VKHandlers map under eventName + callback,
            // e.g. onWindowBlur + Foo gives onWindowBlurFoo, so RemoveCallback can hand the same
            // function back to VK. The event arguments are joined with commas into the one string
            // SendMessage carries.
            Application.ExternalEval(@"if (typeof VKHandlers == 'undefined') VKHandlers = {};
                                         VK.addCallback(EventName, VKHandlers[EventName + CallbackName] = function()
                                         {
                                            var prs = '';
                                            for (var i = 0; i < arguments.length - 1; i++)
                                            {
                                                prs += arguments[i] + ',';
                                            }
                                            prs += arguments[arguments.length - 1];
                                            unity.SendMessage(GameObjName, CallbackName, prs);});
                                                 ".Replace("GameObjName", "'" + GameObjName + "'").Replace("EventName", "'" + Escape(eventName) + "'").Replace("CallbackName", "'" + Escape(callback) + "'"));
        }
        /// <summary>
        /// Удаление обработчиков
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="eventName"></param>
        public static void RemoveCallback(string eventName,string callback)
        {
             // Looks up the function AddCallback stored under the same concatenated key; if the
             // map or the entry is absent, a newly built function is passed instead.
             Application.ExternalEval(@"VK.removeCallback(EventName, typeof VKHandlers != 'undefined' && VKHandlers[EventName + CallbackName] || function()
                                           {
                                                unity.SendMessage(GameObjName, CallbackName, '');
                                                 });
                                                   ".Replace("GameObjName", "'" + GameObjName + "'").Replace("EventName", "'" + Escape(eventName) + "'").Replace("CallbackName", "'" + Escape(callback) + "'"));
        }
        /// <summary>
        /// Вызов методов API
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="Params"></param>
        /// <param name="callback"></param>
        public static void Api(string methodName,string Params,string callback)
        {
            // Params holds key:value pairs separated by ';', with values encoded by EscapeParam.
            // The split on ';' happens before decoding, so encoded semicolons stay inside their
            // value. %25 is decoded last, so "%253B" becomes "%3B" rather than ';'. Colons after
            // the first are rejoined, so "text:a:b" yields text = "a:b". A success response is
            // serialized with nesting; an error is serialized without it, so only its scalar
            // fields appear.
            Application.ExternalEval(@"function VKAPI(MethodName, Params, Callback)
                                                  {
                                                        var Pars = new Object();
                                                        var KVPairs = new Array();
                                                        KVPairs = Params.split(';');
                                                        for (var i = 0; i < KVPairs.length; i++)
                                                        {
                                                            var KVArr = new Array();
                                                            KVArr = KVPairs[i].replace(/%3B/g, ';').replace(/%25/g, '%').split(':');
                                                            Pars[KVArr[0]] = KVArr[1];
                                                            for(var q = 2; q < KVArr.length;q++)
                                                                Pars[KVArr[0]] += ':'+KVArr[q];
                                                        }
                                                    VK.api(MethodName, Pars, function(data)
                                                    {
                                                        if (data.response) 
                                                          var resp = data.response.toXml('response', true);
                                                        else 
                                                          var resp = data.error.toXml('error', false);
                                                        unity.SendMessage(GameObjName, Callback, resp);
                                                    });
                                                  }
                                                    ".Replace("GameObjName","'"+GameObjName+"'")+"VKAPI('"+Escape(methodName)+"', '"+Escape(Params)+"', '"+Escape(callback)+"');"+ObjToXml());
        }
        public static void GetParams(string callback)
        {
            // Splits the page query string into pairs and sends one message per pair as
            // "key=value", values still URL-encoded. toXml is skipped because for-in also lists
            // the enumerable toXml that ObjToXml puts on Object.prototype once an earlier call has
            // installed it.
            Application.ExternalEval(@"var tmp = new Array();
                                                var tmp2 = new Array();
                                                var param = new Array();
                                              var get = location.search;
                                             if (get != '')
                                                         {
                                                               tmp = (get.substr(1)).split('&');
                                                          for (var i = 0; i < tmp.length; i++)
                                                               {
                                                                  tmp2 = tmp[i].split('=');
                                                                 param[tmp2[0]] = tmp2[1];
                                                              }
                                                          }
                                                         for (i2 in param)
                                                          {
                                                              if (i2 == 'toXml') continue;
                                              unity.SendMessage(GameObjName, Callback, i2 + '=' + param[i2]);
                                                    }
                                                    ".Replace("GameObjName", "'" + GameObjName + "'").Replace("Callback","'"+Escape(callback)+"'")+ObjToXml());
        }
        public static string ObjToXml()
        {
            // Own scalar properties become attributes, with string values entity-escaped. With
            // nesting, object properties become child elements tagged by their key. Functions,
            // nulls and names starting with '_' are dropped. The tag is t, else _tagName, else
            // object. Example: {uid:1, name:'A&B'}.toXml('response', true) gives <response uid="1"
            // name="A&amp;B"/>, self-closing because there are no children. Doubled quotes are how
            // the verbatim string writes one quote.
            return @"Object.prototype.toXml = function(t, nesting)
                     {
                		        var sa = new Array(''), se = new Array('');
                		if (!t)
                			t = this._tagName || 'object';
                		for (var i in this)
                		{
                			if (this.hasOwnProperty(i) && i.charAt(0) != '_')
                            {
                				var v = this[i];
                				switch (typeof v)
                				{
                					case 'undefined':
                					case 'function':
                					case 'unknown': break;
                					case 'object': if (v != null && nesting) { se.push(v.toXml(i, true)); } break;
                					case 'string': v = v.toXml();
                					default: sa.push(' ' + i + '=""' + v + '""');
                				}
                            }
                		}
                		var s = se.join('\r\n');
                		return '<' + t + sa.join('') + ((s != '') ? '>' + s + '\r\n' + '</' + t + '>' : '/>');
                	};
                            String.prototype.toXml = function()
                            {
	                            return this.replace(/&/g, '&amp;').
                                    replace(/</g, '&lt;').replace(/>/g, '&gt;').
                                    replace(/\'/g, '&apos;').replace(/""/g, '&quot;');
                         };";
        }
        /// <summary>
        /// Экранирование значения для вставки в строковый литерал JavaScript
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static string Escape(string value)
        {
            if (value == null)
                return string.Empty;
            // Null yields an empty literal. Backslashes are doubled first so the ones added for
            // quotes and line breaks are not doubled again; it's becomes it\'s.
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }
        /// <summary>
        /// Экранирование значения параметра API: ';' разделяет параметры, '%' начинает экранированный знак
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static string EscapeParam(string value)
        {
            if (value == null)
                return string.Empty;
            // '%' is encoded before ';' so the % of a new %3B is not encoded again; a;b% becomes
            // a%3Bb%25, which Api's script decodes in reverse order.
            return value.Replace("%", "%25").Replace(";", "%3B");
        }
    }
}

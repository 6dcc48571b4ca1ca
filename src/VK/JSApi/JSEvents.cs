namespace VK.JSApi
{
    using System;
    using System.Collections.Generic;
    using VK.Core;

    public static class JSEvents
    {
        /// <summary>
        /// Еланный для работы обработчик события окончания установки приложения.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnApplicationAdded(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onApplicationAdded", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onApplicationAdded", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события изменения настроек приложения.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnSettingsChanged(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onSettingsChanged", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onSettingsChanged", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события изменения баланса голосов приложения.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnBalanceChanged(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onBalanceChanged", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onBalanceChanged", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события отмены платежа. Недоступно.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnMerchantPaymentCancel(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onMerchantPaymentCancel", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onMerchantPaymentCancel", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события успешного проведения платежа. Недоступно.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnMerchantPaymentSuccess(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onMerchantPaymentSuccess", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onMerchantPaymentSuccess", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события зафейлившейся оплаты. Недоступно.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnMerchantPaymentFail(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onMerchantPaymentFail", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onMerchantPaymentFail", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события сохранения фотографии профиля. Недоступно.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnProfilePhotoSave(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onProfilePhotoSave", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onProfilePhotoSave", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события сохранения фотографии на стене. Недоступно.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnWallPostSave(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onWallPostSave", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onWallPostSave", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события отказанного сохранения фотографии на стене. Недоступно.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnWallPostCancel(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onWallPostCancel", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onWallPostCancel", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события изменения размеров окна приложения.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnWindowResized(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onWindowResized", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onWindowResized", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события изменения location страницы приложения.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnLocationChanged(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onLocationChanged", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onLocationChanged", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события потери фокуса окна приложения.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnWindowBlur(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onWindowBlur", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onWindowBlur", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события получения фокуса окна приложения.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnWindowFocus(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onWindowFocus", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onWindowFocus", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
        /// <summary>
        /// Еланный для работы обработчик события вызовва метода ScrollTop.
        /// </summary>
        /// <param name="callback">Указатель на функцию в вашем приложении.</param>
        /// <param name="toDelete">Если метод был вызван с этим аргументом, обработчик будет удален. В противном случае будет добавлен.</param>
        public static void OnScrollTop(ResponseCallback callback, params bool[] toDelete)
        {
            string methodName = callback.Method.ToString().Remove(0, 5);

            if (toDelete.Length == 0 || (toDelete.Length != 0 && !toDelete[0]))
            {
                JSCore.AddCallback("onScrollTop", methodName.Substring(0, methodName.IndexOf('(')));
            }
            else
            {
                JSCore.RemoveCallback("onScrollTop", methodName.Substring(0, methodName.IndexOf('(')));
            }
        }
    }
}

// Stand-in for MvvmCross 3: binds a target property or event to a source path; parses MvxBind text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.Host;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;

namespace Cirrious.MvvmCross.Binding
{
	public class MvxBinding : IDisposable
	{
		private const StringSplitOptions SplitOptions = StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries;
		private readonly object _target;
		private readonly PropertyInfo _property;
		private readonly EventInfo _event;
		private readonly Delegate _handler;
		private readonly string[] _path;
		private readonly IMvxValueConverter _converter;
		private readonly object _parameter;
		private Action _unsubscribe;
		private object _dataContext;
		private object _leaf;
		private ICommand _command;
		private bool _updating;

		public MvxBinding(object target, MemberInfo member, string path, string converter, object parameter)
		{
			_target = target;
			_property = member as PropertyInfo;
			_path = (path ?? "").Split('.', SplitOptions);
			_converter = converter == null ? null : Mvx.Resolve<MvxValueConverterRegistry>()[converter];
			_parameter = parameter;
			// Here only EditText.Text writes back to the source, while MvvmCross also updates the
			// source from other views, such as a SeekBar's Progress.
			var twoWay = target is EditText && member.Name == "Text" ? "TextChanged" : null;
			_event = _property == null ? (EventInfo)member : twoWay == null ? null : target.GetType().GetEvent(twoWay);
			if (_event != null)
			{
				_handler = Delegate.CreateDelegate(_event.EventHandlerType, this, GetType().GetMethod(nameof(OnTargetEvent), BindingFlags.NonPublic | BindingFlags.Instance));
				_event.AddEventHandler(target, _handler);
			}
		}

		public static IEnumerable<MvxBinding> Parse(object target, string text)
		{
			foreach (var part in text.Split(';', SplitOptions))
			{
				var pieces = part.Split(',', SplitOptions);
				var words = pieces[0].Split(' ', 2, SplitOptions);
				// Options other than Converter and ConverterParameter, such as Mode or
				// FallbackValue, are parsed but ignored, unlike MvvmCross.
				var options = pieces.Skip(1).Select(p => p.Split('=', SplitOptions)).ToDictionary(p => p[0], p => p[1].Trim('\'', '"'));
				yield return new MvxBinding(target, FindMember(target.GetType(), words[0]), words.ElementAtOrDefault(1), options.GetValueOrDefault("Converter"), options.GetValueOrDefault("ConverterParameter"));
			}
		}

		private static MemberInfo FindMember(Type type, string name)
		{
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			for (; type != null; type = type.BaseType)
			{
				var member = (MemberInfo)type.GetProperty(name, flags) ?? type.GetEvent(name, flags);
				if (member != null)
				{
					return member;
				}
			}
			return null;
		}

		public object DataContext
		{
			set
			{
				_dataContext = value;
				Rebuild();
			}
		}

		private void Rebuild()
		{
			lock (Device.UiLock)
			{
				_unsubscribe?.Invoke();
				_unsubscribe = null;
				var source = _dataContext;
				_leaf = null;
				foreach (var name in _path)
				{
					if (source is INotifyPropertyChanged notifier)
					{
						PropertyChangedEventHandler handler = (s, e) =>
						{
							if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
							{
								Rebuild();
							}
						};
						notifier.PropertyChanged += handler;
						_unsubscribe += () => notifier.PropertyChanged -= handler;
					}
					_leaf = source;
					source = source == null ? null : (FindMember(source.GetType(), name) as PropertyInfo)?.GetValue(source);
				}
				if (_dataContext != null)
				{
					SetTarget(source);
				}
			}
		}

		private void SetTarget(object value)
		{
			if (_property == null)
			{
				// Only the command is stored, so the view's Enabled state does not follow
				// CanExecute, as it does for MvvmCross click bindings.
				_command = value as ICommand;
				return;
			}
			if (_converter != null)
			{
				value = _converter.Convert(value, _property.PropertyType, _parameter, CultureInfo.CurrentUICulture);
			}
			var property = value is Java.Lang.ICharSequence && _property.PropertyType == typeof(string) ? _target.GetType().GetProperty("TextFormatted") : _property;
			value = Coerce(value, property.PropertyType);
			if (!Equals(property.GetValue(_target), value))
			{
				_updating = true;
				property.SetValue(_target, value);
				_updating = false;
			}
		}

		private static object Coerce(object value, Type type)
		{
			return value == null && type.IsValueType ? Activator.CreateInstance(type) : type == typeof(string) ? value?.ToString() : value;
		}

		private void OnTargetEvent(object sender, EventArgs e)
		{
			if (_property == null)
			{
				if (_command?.CanExecute(null) == true)
				{
					_command.Execute(null);
				}
			}
			else if (!_updating && _leaf != null && FindMember(_leaf.GetType(), _path.Last()) is PropertyInfo { CanWrite: true } property)
			{
				var value = _property.GetValue(_target);
				if (_converter != null)
				{
					value = _converter.ConvertBack(value, property.PropertyType, _parameter, CultureInfo.CurrentUICulture);
				}
				property.SetValue(_leaf, Coerce(value, property.PropertyType));
			}
		}

		public void Dispose()
		{
			lock (Device.UiLock)
			{
				_unsubscribe?.Invoke();
				_unsubscribe = null;
				_event?.RemoveEventHandler(_target, _handler);
			}
		}
	}
}

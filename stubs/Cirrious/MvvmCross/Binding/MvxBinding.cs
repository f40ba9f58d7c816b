// Stand-in for MvvmCross 3: binds a target property or event to a source path; parses MvxBind text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.Host;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;

namespace Cirrious.MvvmCross.Binding
{
	public class MvxBinding : IDisposable
	{
		private readonly object _target;
		private readonly PropertyInfo _property;
		private readonly EventInfo _event;
		private readonly Delegate _handler;
		private readonly string[] _path;
		private readonly IMvxValueConverter _converter;
		private readonly object _parameter;
		private readonly List<Action> _unsubscribe = new List<Action>();
		private object _dataContext;
		private object _leaf;
		private ICommand _command;
		private bool _updating;

		public MvxBinding(object target, MemberInfo member, string path, string converter, object parameter)
		{
			_target = target;
			_property = member as PropertyInfo;
			_path = string.IsNullOrEmpty(path) || path == "." ? new string[0] : path.Split('.');
			_parameter = parameter;
			if (converter != null && !Mvx.Resolve<MvxValueConverterRegistry>().TryGetValue(converter, out _converter))
			{
				Mvx.Warning("Converter {0} not found", converter);
			}
			var twoWay = target is EditText && member.Name == "Text" ? "TextChanged" : target is CompoundButton && member.Name == "Checked" ? "CheckedChange" : null;
			_event = _property == null ? (EventInfo)member : twoWay == null ? null : target.GetType().GetEvent(twoWay);
			if (_event != null)
			{
				var method = typeof(MvxBinding).GetMethod(_property == null ? "OnTargetEvent" : "OnTargetChanged", BindingFlags.NonPublic | BindingFlags.Instance);
				_handler = Delegate.CreateDelegate(_event.EventHandlerType, this, method);
				_event.AddEventHandler(target, _handler);
			}
		}

		public static IEnumerable<MvxBinding> Parse(object target, string text)
		{
			foreach (var part in text.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
			{
				var words = part.Split(new[] { ' ' }, 2);
				var pieces = (words.Length > 1 ? words[1] : "").Split(',').Select(p => p.Split('=').Select(s => s.Trim().Trim('\'', '"')).ToArray()).ToArray();
				var options = pieces.Skip(1).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
				var member = FindMember(target.GetType(), words[0]);
				if (member == null)
				{
					Mvx.Warning("No {0} on {1}", words[0], target.GetType().Name);
					continue;
				}
				string converter, parameter;
				options.TryGetValue("Converter", out converter);
				options.TryGetValue("ConverterParameter", out parameter);
				yield return new MvxBinding(target, member, pieces[0][0], converter, parameter);
			}
		}

		private static MemberInfo FindMember(Type type, string name)
		{
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			for (var t = type; t != null; t = t.BaseType)
			{
				var member = (MemberInfo)t.GetProperty(name, flags) ?? t.GetEvent(name, flags);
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
				lock (Device.UiLock)
				{
					_dataContext = value;
					Rebuild();
				}
			}
		}

		private void Rebuild()
		{
			lock (Device.UiLock)
			{
				Unsubscribe();
				var source = _dataContext;
				_leaf = null;
				foreach (var name in _path)
				{
					var notifier = source as INotifyPropertyChanged;
					if (notifier != null)
					{
						PropertyChangedEventHandler handler = (s, e) =>
						{
							if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
							{
								Rebuild();
							}
						};
						notifier.PropertyChanged += handler;
						_unsubscribe.Add(() => notifier.PropertyChanged -= handler);
					}
					_leaf = source;
					var property = source == null ? null : FindMember(source.GetType(), name) as PropertyInfo;
					source = property == null ? null : property.GetValue(source);
				}
				if (_leaf != null || (_path.Length == 0 && source != null))
				{
					SetTarget(source);
				}
			}
		}

		private void SetTarget(object value)
		{
			if (_property == null)
			{
				SetCommand(value as ICommand);
				return;
			}
			if (_converter != null)
			{
				value = _converter.Convert(value, _property.PropertyType, _parameter, CultureInfo.CurrentUICulture);
			}
			var property = value is Java.Lang.ICharSequence && _property.PropertyType == typeof(string) ? _target.GetType().GetProperty("TextFormatted") : _property;
			value = Coerce(value, property.PropertyType);
			if (!property.CanRead || !Equals(property.GetValue(_target), value))
			{
				_updating = true;
				try
				{
					property.SetValue(_target, value);
				}
				finally
				{
					_updating = false;
				}
			}
		}

		private static object Coerce(object value, Type type)
		{
			if (value == null)
			{
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			}
			if (type.IsInstanceOfType(value))
			{
				return value;
			}
			return type == typeof(string) ? value.ToString() : Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
		}

		private void SetCommand(ICommand command)
		{
			if (_command != null)
			{
				_command.CanExecuteChanged -= OnCanExecuteChanged;
			}
			_command = command;
			if (_command != null)
			{
				_command.CanExecuteChanged += OnCanExecuteChanged;
			}
			OnCanExecuteChanged(null, null);
		}

		private void OnCanExecuteChanged(object sender, EventArgs e)
		{
			var view = _target as View;
			if (view != null && _event.Name == "Click" && _dataContext != null)
			{
				lock (Device.UiLock)
				{
					view.Enabled = _command != null && _command.CanExecute(null);
				}
			}
		}

		private void OnTargetEvent(object sender, EventArgs e)
		{
			var command = _command;
			if (command != null && command.CanExecute(null))
			{
				command.Execute(null);
			}
		}

		private void OnTargetChanged(object sender, EventArgs e)
		{
			var leaf = _leaf;
			var property = _updating || leaf == null ? null : FindMember(leaf.GetType(), _path.Last()) as PropertyInfo;
			if (property != null && property.CanWrite)
			{
				var value = _property.GetValue(_target);
				if (_converter != null)
				{
					value = _converter.ConvertBack(value, property.PropertyType, _parameter, CultureInfo.CurrentUICulture);
				}
				property.SetValue(leaf, Coerce(value, property.PropertyType));
			}
		}

		private void Unsubscribe()
		{
			_unsubscribe.ForEach(a => a());
			_unsubscribe.Clear();
		}

		public void Dispose()
		{
			lock (Device.UiLock)
			{
				Unsubscribe();
				_dataContext = null;
				if (_property == null)
				{
					SetCommand(null);
				}
				if (_event != null)
				{
					_event.RemoveEventHandler(_target, _handler);
				}
			}
		}
	}
}

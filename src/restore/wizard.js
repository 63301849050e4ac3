// The restore wizard's browser side. index.aspx shows the first page; every later step posts the
// wizard's fields to getdata.aspx, which answers a JavaScript object literal (title, curPage,
// reqID, nextDisabled, backDisabled, errorText, htmlItems) that this script puts into the page.
(function () {
	var curPage = 1;
	var reqID = 0;       // id of the last request sent
	var shownID = 0;     // id of the last reply applied; older replies are stale
	var pollTimer = null;

	function $(id) { return document.getElementById(id); }

	function encode(fields) {
		var parts = [];
		for (var k in fields)
			if (fields.hasOwnProperty(k) && fields[k] !== undefined && fields[k] !== null)
				parts.push(encodeURIComponent(k) + '=' + encodeURIComponent(fields[k]));
		return parts.join('&');
	}

	// Post fields to getdata.aspx; onReply(reply) runs with the evaluated object literal.
	function post(fields, onReply) {
		var all = { curPage: curPage, reqID: ++reqID };
		for (var k in fields) if (fields.hasOwnProperty(k)) all[k] = fields[k];
		var xhr = new XMLHttpRequest();
		xhr.open('POST', 'getdata.aspx', true);
		xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded; charset=UTF-8');
		xhr.onreadystatechange = function () {
			if (xhr.readyState !== 4) return;
			if (xhr.status !== 200) { showFailure('The wizard host answered ' + xhr.status + '.'); return; }
			var r;
			try { r = eval('(' + xhr.responseText + ')'); }
			catch (e) { showFailure('The wizard host sent an answer that cannot be read.'); return; }
			var id = parseInt(r.reqID, 10);
			if (id <= shownID) return;   // stale reply
			shownID = id;
			if (r.errorText && window.console) console.log(r.errorText);
			onReply(r);
		};
		xhr.send(encode(all));
	}

	function showFailure(text) {
		$('contentBox').innerHTML = '<div class="error"><p class="errhead">' + text +
			'</p><p><a href="#" id="refreshLink">Start again</a></p></div>';
		setButtons(true, true);
	}

	function setButtons(nextDisabled, backDisabled) {
		$('nextBtn').disabled = !!nextDisabled;
		$('backBtn').disabled = !!backDisabled;
	}

	function setCrumbs(page) {
		for (var i = 1; i <= 6; i++) {
			var c = $('crumb' + i);
			if (c) c.className = i < page ? 'v_crumb' : (i > page ? 'f_crumb' : 'c_crumb');
		}
	}

	// A whole page: everything in the reply replaces what is shown.
	function showPage(r) {
		if (r.title) document.title = r.title;
		var page = parseInt(r.curPage, 10);
		if (page >= 1) { curPage = page; setCrumbs(page); }
		setButtons(r.nextDisabled, r.backDisabled);
		var items = r.htmlItems || {};
		for (var id in items)
			if (items.hasOwnProperty(id) && $(id)) $(id).innerHTML = items[id];
		if (pollTimer) { clearTimeout(pollTimer); pollTimer = null; }
		if (curPage === 5 && page === 5 && !r.errorText) pollTimer = setTimeout(poll, 1000);
	}

	// A part of the files page: only Next's state and the given element change.
	function showPart(r, target) {
		if (parseInt(r.curPage, 10) !== 3 || r.errorText) { showPage(r); return; }
		setButtons(r.nextDisabled, r.backDisabled);
		target.innerHTML = r.htmlItems.contentBox;
	}

	function poll() {
		pollTimer = null;
		post({}, showPage);
	}

	function value(id) { var e = $(id); return e ? e.value : undefined; }

	function next() {
		if ($('nextBtn').disabled) return;
		var f = { action: 'nextbtn' };
		if (curPage === 1) {
			f.p = value('p');
		} else if (curPage === 2) {
			// processReq takes the snapshot from the form field snapselect; initData reads the
			// state var cur_snap, so both carry the choice
			f.snapselect = value('snapselect');
			f.cur_snap = f.snapselect;
		} else if (curPage === 4) {
			f.destination = destination();
		}
		post(f, showPage);
	}

	function back() {
		if ($('backBtn').disabled) return;
		post({ action: 'backbtn' }, showPage);
	}

	// The confirm page: the default folder (the text box's first value) or what was typed.
	function destination() {
		var box = $('destbox');
		if (!box) return undefined;
		var custom = $('destCustom');
		return (custom && custom.checked) ? box.value : box.defaultValue;
	}

	function changePassword() {
		var pNew = value('pNew'), pConfirm = value('pConfirm');
		$('pwTooShort').style.display = pNew.length < 1 ? '' : 'none';
		$('pwNoMatch').style.display = pNew.length >= 1 && pNew !== pConfirm ? '' : 'none';
		if (pNew.length < 1 || pNew !== pConfirm) return;
		post({ action: 'nextbtn', p: value('pOld'), n: pNew }, showPage);
	}

	function showChange(on) {
		$('pwChange').style.display = on ? '' : 'none';
		$('pwBox').style.display = on ? 'none' : '';
	}

	function find(text) {
		post({ action: 'find', findTxt: text }, function (r) {
			var tree = $('treeBox');
			if (tree) showPart(r, tree); else showPage(r);
		});
	}

	// A folder's +/-: the first opening fetches its children, later ones only show or hide them.
	function toggle(li, link) {
		var ul = li.getElementsByTagName('ul')[0];
		if (!ul) return;
		var first = ul.firstElementChild;
		if (first && /(^| )needscan( |$)/.test(first.className)) {
			var id = li.id.substring(1);
			post({ action: 'scan', nodeID: id }, function (r) {
				if (parseInt(r.curPage, 10) !== 3 || r.errorText) { showPage(r); return; }
				setButtons(r.nextDisabled, r.backDisabled);
				ul.innerHTML = r.htmlItems.contentBox;
				setOpen(li, link, true);
			});
			return;
		}
		setOpen(li, link, !/(^| )open( |$)/.test(li.className));
	}

	function setOpen(li, link, open) {
		li.className = li.className.replace(/(^| )(open|closed)( |$)/, '$1' + (open ? 'open' : 'closed') + '$3');
		link.innerHTML = open ? '-' : '+';
		link.title = open ? '-' : '+';
	}

	function tick(box) {
		var f = {};
		f[box.checked ? 'selectedid' : 'unselectedid'] = box.value;
		post(f, function (r) {
			var count = $('countLine');
			if (count) showPart(r, count); else showPage(r);
		});
	}

	function restart() {
		var admin = /(^\?|&)admin(&|=|$)/i.test(window.location.search);
		window.location.href = 'index.aspx' + (admin ? '?admin' : '');
	}

	function onClick(e) {
		var t = e.target;
		if (t.id === 'nextBtn') { next(); return; }
		if (t.id === 'backBtn') { back(); return; }
		if (t.id === 'refreshLink') { e.preventDefault(); restart(); return; }
		if (t.id === 'pwChangeLink') { e.preventDefault(); showChange(true); return; }
		if (t.id === 'pwCancelBtn') { showChange(false); return; }
		if (t.id === 'pwChangeBtn') { changePassword(); return; }
		if (t.id === 'findBtn') { find(value('findTxt')); return; }
		if (t.id === 'clearBtn') { $('findTxt').value = ''; find(''); return; }
		if (t.tagName === 'A' && /(^| )exp( |$)/.test(t.className)) {
			e.preventDefault();
			toggle(t.parentNode, t);
			return;
		}
		if (t.tagName === 'INPUT' && t.type === 'checkbox' && $('treeBox') && $('treeBox').contains(t)) {
			tick(t);
		}
	}

	function onChange(e) {
		var t = e.target;
		if (t.id === 'clientName')
			post({ action: curPage === 4 ? 'getDestBoot' : 'getSnap', clientName: t.value }, showPage);
	}

	// Enter in a text field: Find in the find box, Change in the password change form, else Next.
	function onKey(e) {
		var t = e.target;
		if (e.key !== 'Enter' || t.tagName !== 'INPUT' || (t.type !== 'text' && t.type !== 'password')) return;
		e.preventDefault();
		if (t.id === 'findTxt') find(t.value);
		else if (/^(pOld|pNew|pConfirm)$/.test(t.id)) changePassword();
		else next();
	}

	function init() {
		var form = $('restore_wizard');
		if (!form) return;
		for (var i = 1; i <= 6; i++)
			if ($('crumb' + i) && $('crumb' + i).className === 'c_crumb') curPage = i;
		form.addEventListener('click', onClick);
		form.addEventListener('change', onChange);
		form.addEventListener('keydown', onKey);
		form.addEventListener('submit', function (e) { e.preventDefault(); });
		form.addEventListener('input', function (e) {
			if (e.target.id === 'destbox' && $('destCustom')) $('destCustom').checked = true;
		});
		if (curPage === 5) pollTimer = setTimeout(poll, 1000);
	}

	init();
})();

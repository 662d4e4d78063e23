// STAND-IN: replaces the Node.js/Electron remote-control program of the AlbeZa map designer
// (device windows, wrapper upload, OCR, GreenCloud link), which cannot be had here.
// A small HTTP server on 127.0.0.1 (port: first argument or PORT, default 39080) that logs each
// request, keeps received payloads and images in received/, and answers JSON saying what it did.
const http = require('http');
const fs = require('fs');
const path = require('path');

const port = Number(process.argv[2] || process.env.PORT || 39080);
const folder = path.join(__dirname, 'received');
let count = 0;
fs.mkdirSync(folder, { recursive: true });

function save(name, data) {
	const file = `${Date.now()}-${++count}-${name}`;
	fs.writeFileSync(path.join(folder, file), data);
	return 'received/' + file;
}

const routes = {
	'GET /': () => ({ up: true }),
	'POST /devices': () => ({ window: 'Devices', shown: true }),
	'POST /window': b => ({ window: b.window, shown: true }),
	'POST /login': b => ({ invocation: b.invocation, saved: save('login.json', JSON.stringify(b)) }),
	'POST /ocr': b => ({ window: 'OCR', shown: true, saved: save('ocr.png', Buffer.from(b.image || '', 'base64')) }),
	'POST /open': b => ({ opened: b.url })
};

http.createServer((req, res) => {
	let body = '';
	req.on('data', chunk => body += chunk);
	req.on('end', () => {
		console.log(`remote-control: ${req.method} ${req.url} ${body.slice(0, 100)}`);
		const route = routes[`${req.method} ${req.url}`];
		let status = 200;
		let answer;
		try {
			answer = route ? route(body ? JSON.parse(body) : {}) : (status = 404, { error: 'unknown request' });
		}
		catch (e) {
			status = 400;
			answer = { error: e.message };
		}
		res.writeHead(status, { 'Content-Type': 'application/json' });
		res.end(JSON.stringify(answer));
	});
}).listen(port, '127.0.0.1', () => console.log(`remote-control stand-in listening on http://127.0.0.1:${port}/`));
